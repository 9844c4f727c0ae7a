using System.Drawing;
using System.Windows.Forms;

namespace Lv.UI
{
    /// <summary>
    /// A small window showing one help entry, with a link to more help in its status bar
    /// (tsslStatus, whose Tag is the entry's topic).
    /// </summary>
    public class HelpView : Form
    {
        public ToolStripStatusLabel tsslStatus = new ToolStripStatusLabel();

        public HelpView(string title, string text, string linkText, string url)
        {
            Text = title;
            ClientSize = new Size(360, 200);
            TextBox body = new TextBox();
            body.Multiline = true;
            body.ReadOnly = true;
            body.Dock = DockStyle.Fill;
            body.Text = text;
            Controls.Add(body);
            StatusStrip status = new StatusStrip();
            tsslStatus.Text = linkText;
            tsslStatus.Tag = url;
            tsslStatus.IsLink = true;
            status.Items.Add(tsslStatus);
            Controls.Add(status);
        }
    }
}
