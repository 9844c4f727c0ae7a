/*
 * SQLite version of the job database. Its constructor creates two SQLite connection objects on one
 * connection string and builds a JobTables helper over the first, naming the Content, PageUrl and
 * DownloadFile tables with the Sqlite dialect.
 */
using System;
using System.Collections.Generic;
using Lv.Database;
using System.Runtime.CompilerServices;
using Configuration;


namespace DataStore
{
    public partial class SqliteJobDatabase : SqlJobDatabase
    {
        string ErrorMsg;

        #region=====构造函数====
        //1.构造函数0：数据库路径
        public SqliteJobDatabase(string connString)
        {
            // Assigned first because both connection constructors below read ConnectionString.
            ConnectionString = connString;

            // Created here, while owner gets its object from its field initialiser.
            CanAddTest=new object();
            OleDbConn = new Lv.Database.SQLite(ConnectionString);
            // A separate connection object on the same string, exposed as SecondaryDatabase.
            OleDbConn2 = new Lv.Database.SQLite(ConnectionString);
            // Must come after OleDbConn is created, since the helper is built on that connection
            // only.
            tables = new JobTables(OleDbConn, JobTables.Dialect.Sqlite, "Content", "PageUrl", "DownloadFile");
        }
        #endregion

        #region=====其他属性====
        private string ConnectionString;
        private Dictionary<string, string> fieldValues;
        private object owner = new object();
        private object CanAddTest;
        private JobConfig job;
        private Lv.Database.SQLite OleDbConn,OleDbConn2;

        public Lv.Database.SQLite PrimaryDatabase
        {
            get{return OleDbConn;}
         }
        public Lv.Database.SQLite SecondaryDatabase
        {
            get { return this.OleDbConn2; }
        }
        public override String SqlUpdateTemp
        {
            // SQLite templates use 1 for true and bracket quoting on the Content table, and they
            // match null titles.
            get { return "UPDATE Content SET [已发]=1 WHERE [标题] is null"; }
        }
        public override String SqlDeleteTemp
        {
            get { return "DELETE FROM Content Where [标题] is null"; }
        }
        public override String SqlReplaceTemp
        {
            // Has no WHERE clause, so replace() rewrites the title of every row.
            get { return "UPDATE Content SET [标题]=replace([标题],'原字符串','新字符串')"; }
        }
        public override JobConfig LJob
        {
            get
            {
                return job;
            }
        }

        #endregion


        public override String Error
        {
            get
            {
                return ErrorMsg;
            }

        }
    }
}
