/*
 * Declares the state of a settings form. It holds string-keyed dictionaries of field values, field
 * labels and CrawlJob entries, and two sets of string-indexed tree nodes. It also keeps a
 * file-name list and map, a job path, an extensions string and a current key. The controls are
 * many check boxes plus combo boxes, group boxes, a button and two tree views, with TreeImages as
 * a public image list. No field has an initializer, so the collections are null and the flags
 * false until code assigns them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LorlaLor;
using LorlaLor.Table;
using SpiderModels;

namespace App.Ui
{
    public class JobSettingsForm : Form
    {
        /// <summary>
        /// Keys use the default string comparer, so lookups are case-sensitive and ordinal. Add
        /// throws on a duplicate key, while the indexer overwrites the old value.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> fieldValues;
        private System.Collections.Generic.Dictionary<string, string> fieldLabels;
        private System.Collections.Generic.Dictionary<string, CrawlJob> jobs;

        /// <summary>
        /// A public field that any caller can write; it is false by default.
        /// </summary>
        public bool ShowAdvanced;
        private bool initialized;

        /// <summary>
        /// PageNodes and ListNodes are public and can be replaced wholesale by other code, while
        /// pageNodeIndex and listNodeIndex stay private to the form.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Windows.Forms.TreeNode> PageNodes;
        public System.Collections.Generic.Dictionary<string, System.Windows.Forms.TreeNode> ListNodes;
        private System.Collections.Generic.Dictionary<string, System.Windows.Forms.TreeNode> pageNodeIndex;
        private System.Collections.Generic.Dictionary<string, System.Windows.Forms.TreeNode> listNodeIndex;
        /// <summary>
        /// Null until a node is stored.
        /// </summary>
        private System.Windows.Forms.TreeNode selectedNode;
        private System.Collections.Generic.List<string> fileNames;
        private Dictionary<string, string> fileMap;
        private string jobPath;
        private string fileExtensions;
        private string currentKey;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.CheckBox checkBox17;
        private System.Windows.Forms.CheckBox checkBox18;
        private System.Windows.Forms.CheckBox checkBox19;
        private System.Windows.Forms.CheckBox checkBox20;
        private System.Windows.Forms.CheckBox checkBox21;
        private System.Windows.Forms.CheckBox checkBox22;
        private System.Windows.Forms.CheckBox checkBox23;
        private System.Windows.Forms.CheckBox checkBox24;
        private System.Windows.Forms.CheckBox checkBox25;
        private System.Windows.Forms.CheckBox checkBox26;
        private System.Windows.Forms.CheckBox checkBox27;
        private System.Windows.Forms.CheckBox checkBox28;
        private System.Windows.Forms.CheckBox checkBox29;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TreeView treeView2;
        /// <summary>
        /// Public, so other code can fill or swap the images.
        /// </summary>
        public System.Windows.Forms.ImageList TreeImages;
    }
}
