/*
 * Declares a monitoring form built from a tree view, a list view, radio buttons, a check box,
 * menus and several filter panels. One shared instance is reached through Current. Two static
 * members, a reader-writer lock and a job-status dictionary, are visible to other code in the
 * assembly. The event handlers have signatures that match the WinForms click, check-change,
 * form-closing and menu-opening events.
 */
using App.Main;
using App.MainUi;
using DorvaVik.Api;
using Lv.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace App.Dialogs
{
    public class MonitorForm: Form
	{
        private System.ComponentModel.IContainer components;
        private ImageList imageList;
        private StatusBar statusBar;
        private StatusBarPanel statusBarPanel;
        private ContextMenuStrip listContextMenu;
        private ListView listView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private TreeView treeView;
        private ColumnHeader columnHeader3;
        private ToolStripMenuItem menuItem1;
        private ToolStripMenuItem menuItem2;
        private ToolStripMenuItem menuItem3;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private GroupBox groupBox;
        private Button button;
        private Panel panel1;
        private ColumnHeader columnHeader4;
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuItem4;
        private ToolStripMenuItem menuItem5;
        private ToolStripMenuItem menuItem6;
        private ToolStripMenuItem menuItem7;
        private ToolStripMenuItem menuItem8;
        private ToolTip toolTip;
        private ToolStripMenuItem menuItem9;
        private ColumnHeader columnHeader5;
        private ToolStripMenuItem menuItem10;
        private ToolStripMenuItem menuItem11;
        private ToolStripMenuItem menuItem12;
        private CheckBox checkBox;
        private ContextMenuStrip treeContextMenu;
        private ToolStripMenuItem menuItem13;
        private ToolStripMenuItem menuItem14;
        private ToolStripMenuItem menuItem15;
        private ToolStripMenuItem menuItem16;
        private ToolStripMenuItem menuItem17;
        private ToolStripSeparator separator;
        private ToolStripMenuItem menuItem18;
        private ToolStripMenuItem menuItem19;
        private Panel panel2;
        private Lv.UI.Help help;
        private ToolStripMenuItem menuItem20;
        /// <summary>
        /// Static, so one lock is shared by all MonitorForm objects; a ReaderWriterLock lets many
        /// readers hold it at once but only one writer, and each acquire must be paired with a
        /// release.
        /// </summary>
        internal static System.Threading.ReaderWriterLock CacheLock;
        private List<KeyValuePair<string, string>> keyValues;
        private Dictionary<string, bool> checkedStates;
        private InputDialogPanel inputDialogPanel;
        private DateFilterPanel dateFilterPanel;
        private DateRangePicker dateRangePicker;
        private CronSchedulePanel cronSchedulePanel;
        private DatePickerPanel datePickerPanel;
        /// <summary>
        /// Static and internal, so this string-to-JobStatus map is one dictionary for the whole
        /// assembly rather than one per form.
        /// </summary>
        internal static Dictionary<string, JobStatus> StatusCache;
        private static MonitorForm instance;
        /// <summary>
        /// Creates the form on the first read and hands back that same object on every later read.
        /// </summary>
        public static MonitorForm Current
        {
            get { return instance ?? (instance = new MonitorForm()); }
        }
        private string currentKey;
        private void UpdateJobStatus(string title, string message, JobStatus status) { }
        private void UpdateProgress(string name, int current, int total) { }
        private void RefreshButton_Click(object sender, EventArgs e) { }

        private void MenuItem_Click(object sender, EventArgs e){ }
        /// <summary>
        /// FormClosingEventArgs lets the handler stop the close by setting Cancel to true.
        /// </summary>
        private void MonitorForm_FormClosing(object sender, FormClosingEventArgs e) { }
        private void CheckBox_CheckedChanged(object sender, EventArgs e) { }
        /// <summary>
        /// Setting Cancel on these CancelEventArgs keeps the context menu from opening.
        /// </summary>
        private void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) { }
    }
}
