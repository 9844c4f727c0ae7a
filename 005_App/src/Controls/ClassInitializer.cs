/*
 * Declares an empty internal class with no members in the controls namespace.
 */
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;

namespace App.Controls
{
    class ClassInitializer
    {
    }
}
