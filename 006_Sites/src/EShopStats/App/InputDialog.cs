/*
 * Windows Forms dialog with an OK button, a text box and an Items string list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EShopStats.App
{
    public class InputDialog : Form
    {
        private IContainer components;
        private Button okButton;
        private TextBox inputTextBox;

        public List<string> Items { get; private set; }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Assigning DialogResult closes a modally shown form and returns OK to ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
