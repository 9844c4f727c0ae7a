/*
 * A results form with a five-column list view, a tree view, a combo box, three buttons and a
 * label.
 */
namespace App.MainUi
{
    using System;
    using System.Windows.Forms;
    using App.Core;

    public class ResultForm : System.Windows.Forms.Form
    {
        System.ComponentModel.IContainer components;
        System.Windows.Forms.ListView listView;
        System.Windows.Forms.ColumnHeader columnHeader1, columnHeader2;
        System.Windows.Forms.ColumnHeader columnHeader3;
        System.Windows.Forms.ColumnHeader columnHeader4;
        System.Windows.Forms.Button button1;
        System.Windows.Forms.TreeView treeView;

        System.Windows.Forms.ComboBox comboBox;
        System.Windows.Forms.Button button2;
        System.Windows.Forms.Button button3;
        System.Windows.Forms.Label label;
        System.Windows.Forms.ColumnHeader columnHeader5;

        /// <summary>
        /// Its (object, EventArgs) signature fits EventHandler, the delegate type of
        /// ListView.ItemActivate.
        /// </summary>
        private void OnItemActivate(object sender, System.EventArgs e)
        {
        }
        private void EditSelectedItem()
        {

        }
    }
}
