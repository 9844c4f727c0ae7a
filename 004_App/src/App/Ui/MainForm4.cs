/*
 * Declares the fields of a Windows Forms window: a menu strip with its items and separators, two
 * public page-menu members, two indices, a script editor form, a refresh delegate and a syntax
 * parser. Nothing here assigns them, so each starts as null or zero.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QWhale.Syntax;

namespace App.Ui
{
    public class MainForm4 : Form
    {
        private IContainer components;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem menuItem1;
        private ToolStripMenuItem menuItem2;
        private ToolStripMenuItem menuItem3;
        private ToolStripSeparator separator1;
        private ToolStripMenuItem menuItem4;
        private ToolStripMenuItem menuItem5;
        private ToolStripMenuItem menuItem6;
        private ToolStripMenuItem menuItem7;
        private ToolStripMenuItem menuItem8;
        private ToolStripMenuItem menuItem9;
        private ToolStripMenuItem menuItem10;
        private ToolStripMenuItem menuItem11;
        private ToolStripMenuItem menuItem12;
        private ToolStripMenuItem menuItem13;
        private ToolStripMenuItem menuItem14;
        private ToolStripSeparator separator2;
        public ToolStripMenuItem PagesMenuItem;
        public ToolStripSeparator PagesSeparator;

        private int firstIndex;
        private int secondIndex;
        private ScriptEditorForm scriptEditorForm;
        public System.Windows.Forms.MethodInvoker refreshInvoker;
        private Parser syntaxParser;

        /// <summary>
        /// Has the standard event-handler signature, so it can be attached to any menu item's Click
        /// event. Its body is empty, so a click runs no action.
        /// </summary>
        private void OnMenuItemClick(object sender, EventArgs e)
        {
        }
    }
}
