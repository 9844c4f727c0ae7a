/*
 * A Windows form with controls for choosing a database type and editing its settings, with one tab
 * page for each backend: Access, SQL Server, MySQL, MongoDB and SQLite. Static fields hold the
 * chosen path, connection string, export folder and database type so other classes can read them
 * without a form reference.
 */
using System.Windows.Forms;

namespace Configuration
{
    public class MainForm : Form
    {
        private System.ComponentModel.IContainer components;
        private ComboBox comboBoxDatabaseType;
        private Button buttonStart;
        private Label labelTitle;
        private TabControl tabControlDatabase;
        private TabPage tabPageAccess;
        private Label labelAccess;
        private LinkLabel linkLabelPath;
        private TabPage tabPageSqlServer;
        private TabPage tabPageMySql;
        private TabPage tabPageMongoDb;
        private Super.DatabaseUI.MySql mySqlSetting;
        private Super.DatabaseUI.SqlServer sqlServerSetting;
        private Super.DatabaseUI.MongoDb mongoDbSetting;
        private Label labelStatus;
        private TabPage tabPageSqlite;
        private TextBox textBoxPath;

        private static MainForm instance;
        public static string DatabasePath;
        public static string ConnectionString;
        public static string ExportFolder;
        public static DorvaVik.Api.DatabaseType CurrentDatabaseType;

        private string currentPath;
        private string currentTable;

        /// <summary>
        /// Returns the static instance field unchanged, so it yields null until something assigns
        /// that field.
        /// </summary>
        public static MainForm Instance
        {
            get { return instance; }
        }
    }
}
