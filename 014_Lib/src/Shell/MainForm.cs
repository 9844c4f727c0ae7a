using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;
using Speeding.Util;

namespace Shell
{
    /// <summary>
    /// The program's main window. It shows the start page and comes to the front when another
    /// instance sends it message 1.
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
