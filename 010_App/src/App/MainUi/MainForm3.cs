/*
 * The main form: a list view and a tree view alongside two split containers, plus text boxes,
 * buttons and an image list, with one static instance reference.
 */
namespace App.MainUi
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Lv;
    using App.Core;
    using App.Controls;

    public class MainForm3 : System.Windows.Forms.Form
    {
        static MainForm3 instance;

        XmlConfigDocument configDocument;

        ImageList imageList;

        IContainer components;

        ListView listView;
        SplitContainer mainSplitContainer;
        Label label1;
        Label label2;
        Label label3;
        Label label4;
        Label label5;
        Label label6;
        Button button1;
        TextBox textBox1;
        TextBox textBox2;
        TextBox textBox3;
        TextBox textBox4;
        TextBox textBox5;
        TextBox textBox6;
        GroupBox groupBox;
        TreeView treeView;
        TextBox textBox7;
        Button button2;
        SplitContainer innerSplitContainer;
        Button button3;

        /// <summary>
        /// Static, so one value serves all MainForm3 objects; it is null until assigned.
        /// </summary>
        public static MainForm3 Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// An auto-property, separate from the imageList field.
        /// </summary>
        public ImageList Icons { get; set; }
    }
}
