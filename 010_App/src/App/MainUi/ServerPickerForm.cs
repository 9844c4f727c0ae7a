/*
 * A dialog with a server combo box and OK and Cancel buttons; Address exposes the private address
 * string read-only.
 */
namespace App.MainUi
{
    using System.Windows.Forms;

    public class ServerPickerForm : System.Windows.Forms.Form
    {
        string address;
        System.ComponentModel.IContainer components;
        System.Windows.Forms.Button okButton;
        System.Windows.Forms.ComboBox serverComboBox;
        System.Windows.Forms.Button cancelButton;


        public string Address
        {
            get
            {
                return address;
            }
        }
    }
}
