/*
 * Declares the state of a Windows Forms editor window: a split container and a two-page tab
 * control, plus labels, text boxes, buttons, radio buttons, link labels, a list box and a context
 * menu with three items. It also holds an HTTP client object, a job object and the current URL. No
 * field has an initializer, so every control is null until it is created.
 */
using Lv;
using Lv.Http;
using Lv.UI;
using SpiderModels;
using Super;
using System.Windows.Forms;

namespace App.Ui
{
    public class JobEditorForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuItem2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel3;
        /// <summary>
        /// Public, unlike the other controls, so code outside the form can reach this highlighter
        /// directly; UrlHighlight is the same.
        /// </summary>
        public Lv.UI.HightLight TitleHighlight;
        private System.Windows.Forms.LinkLabel linkLabel4;
        public Lv.UI.HightLight UrlHighlight;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.LinkLabel linkLabel5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ListBox listBox;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Lv.UI.Help help;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.ToolStripMenuItem menuItem3;
        private Lv.Http.HttpProc httpProc;
        private Super.Parse.SuperJob superJob;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private string currentUrl;
#pragma warning disable 109
        #region jobapi_composite_export
        public DorvaVik.Api.ISuperJob SuperJobApi;
        #endregion
#pragma warning restore 109
    }
}
