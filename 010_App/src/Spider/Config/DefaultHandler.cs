/*
 * Declares DefaultHandler, a public class with no members or state.
 */
using System.Windows.Forms;
using Super;

namespace Spider.Config
{
    public class DefaultHandler
    {
    }
}
