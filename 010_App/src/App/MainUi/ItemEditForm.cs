/*
 * An edit dialog with two text boxes, a combo box and OK and Cancel buttons; it keeps original and
 * result text strings and an EditEntry selection.
 */
namespace App.MainUi
{
    using System.Windows.Forms;
    using Lv;

    public class ItemEditForm : System.Windows.Forms.Form
    {
        string originalText;
        EditEntry selection;
        string resultText;
        System.ComponentModel.IContainer components;
        System.Windows.Forms.Button okButton;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.TextBox textBox1;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.TextBox textBox2;
        System.Windows.Forms.Button cancelButton;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.ComboBox comboBox;

        /// <summary>
        /// Read-only: callers get the private selection field but cannot set it.
        /// </summary>
        public EditEntry Selection
        {
            get
            {
                return this.selection;
            }
        }
    }
}
