/*
 * A form that pairs a ProgressView panel with a text box, check box, button, picture box and
 * label; currentText holds a string kept apart from the text box.
 */
namespace App.MainUi
{
    using System.Windows.Forms;
    using App.Core;
    using App.Controls;
    using Lv;

    public class DetailForm : Form
    {
        private System.ComponentModel.IContainer components;
        private ProgressView progressPanel;
        private TextBox textBox;
        private System.Windows.Forms.CheckBox checkBox;
        private System.Windows.Forms.Button button;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label label;

        private string currentText;

    }
}
