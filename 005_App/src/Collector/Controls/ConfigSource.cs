/*
 * Declares a public WinForms Label subclass that adds no members of its own.
 */
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;

namespace Collector.Controls
{
    public class ConfigSource : Label
    {
    }
}
