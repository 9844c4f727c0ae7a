/*
 * Builds the start page in code: one auto-sized label at (24, 24) naming the product with the
 * version number and build name from Shell.ProductInfo.
 */
using System.Windows.Forms;

namespace App.Dialogs
{
    /// <summary>
    /// The page the main window opens on.
    /// </summary>
    public class StartPage : UserControl
    {
        public StartPage()
        {
            Label title = new Label();
            title.Text = "采集器 " + Shell.ProductInfo.VersionNumber + " " + Shell.ProductInfo.BuildName;
            title.AutoSize = true;
            title.Location = new System.Drawing.Point(24, 24);
            Controls.Add(title);
        }
    }
}
