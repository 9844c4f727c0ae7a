using System.Windows.Forms;

namespace Lv.UI
{
    /// <summary>
    /// A help button; its Tag names the entry of HelpView.xml it shows.
    /// </summary>
    public class Help : Button
    {
        public Help()
        {
            Text = "?";
            Width = 24;
        }
    }
}
