/*
 * Windows Forms window holding a database-type combo box, an OK button, a link label and a tab
 * control. The tab pages carry MySql, SqlServer and MongoDb controls, plus an options text box and
 * two check boxes. Server name, database name, password and the selected DatabaseType sit in
 * public static fields, so every caller in the process reads and writes one shared copy. The
 * static instance and version fields back the read-only Instance and Version properties.
 */
using App.Databases;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using Lv.Database;
using DorvaVik.Api;
using Super;
using Super.DatabaseUI;
using CalleTec;

namespace App.Ui
{
    public class MainForm : Form
    {
        public static string ServerName;
        public static string DatabaseName;
        public static string UserPassword;
        public static DatabaseType SelectedDatabaseType;
        private IContainer components;
        private ComboBox databaseTypeComboBox;
        private Button okButton;
        private Label databaseTypeLabel;
        private TabControl tabControl;
        private TabPage generalTabPage;
        private Label infoLabel;
        private LinkLabel helpLinkLabel;
        private TabPage mySqlTabPage;
        private TabPage sqlServerTabPage;
        private TabPage mongoDbTabPage;
        private Super.DatabaseUI.MySql mySqlControl;
        private Super.DatabaseUI.SqlServer sqlServerControl;
        private Super.DatabaseUI.MongoDb mongoDbControl;
        private Label versionLabel;
        private TabPage optionsTabPage;
        private TextBox optionsTextBox;
        private CheckBox firstOptionCheckBox;
        private CheckBox secondOptionCheckBox;
        /// <summary>
        /// Static and unset here, so Instance returns null until code stores a form in it.
        /// </summary>
        private static MainForm instance;

        public static MainForm Instance
        {
            get { return instance; }
        }

        private static string version;

        public static string Version
        {
            get { return version; }
        }

        private bool initialized;
        private bool loading;

        private bool saving;

        private bool modified;

        private string currentPageName;
    }
}
