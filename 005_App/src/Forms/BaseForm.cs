using System.Windows.Forms;

namespace App.Forms
{
    /// <summary>
    /// The base of the platform's dialogs.
    /// </summary>
    public class BaseForm : Form
    {
    }
}
