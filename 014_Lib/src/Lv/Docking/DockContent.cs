using System.Windows.Forms;

namespace Lv.Docking
{
    /// <summary>
    /// A window that the platform docks in its main window.
    /// </summary>
    public class DockContent : Form
    {
    }
}
