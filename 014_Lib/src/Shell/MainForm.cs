using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;
using Speeding.Util;

namespace Shell
{
    /// <summary>
    /// The program's main window. It shows the start page, comes to the front when another
    /// instance sends it message 1, and minimizes on close when the settings say so.
    /// </summary>
    public class MainForm : Form
    {
        public static MainForm Instance;

        public MainForm(StartPage startPage)
        {
            Text = "采集器 " + ProductInfo.VersionNumber;
            ClientSize = new Size(800, 560);
            StartPosition = FormStartPosition.CenterScreen;
            startPage.Dock = DockStyle.Fill;
            Controls.Add(startPage);
        }

        /// <summary>
        /// With the IsMinsizeByClose setting, closing the window minimizes it instead.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && AppConfig.XmlSettings.Instance.IsMinsizeByClose)
            {
                e.Cancel = true;
                WindowState = FormWindowState.Minimized;
                return;
            }
            base.OnFormClosing(e);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WinMessageUtil.WM_USER + 1)
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                Activate();
                return;
            }
            base.WndProc(ref m);
        }
    }
}
