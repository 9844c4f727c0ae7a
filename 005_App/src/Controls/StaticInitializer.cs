/*
 * Declares an empty, sealed public class with no members.
 */
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;

namespace App.Controls
{
    public sealed class StaticInitializer
    {
    }
}
