/*
 * Declares a sealed subclass of ExpandableObjectConverter that adds no members and keeps all base
 * behavior.
 */
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using System.ComponentModel;

namespace App.Controls
{
    public sealed class ImageExpandableConverter : ExpandableObjectConverter
    {
    }
}
