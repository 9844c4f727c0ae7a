/*
 * SQL Server version of the job database, working through a single OleDB connection.
 * ExeSqlIdentity and ExeQuery pass their text straight to that connection, the templates use
 * bracket quoting, and DropIndex is a fixed success.
 */
using System;
using System.Collections.Generic;
using Lv.Database;
using Configuration;

namespace DataStore
{
    public partial class SqlServerJobDatabase : SqlJobDatabase
    {
        string ErrorMsg;

        #region=====其他属性====
        private string ConnectionString;
        private Dictionary<string, string> fieldValues;
        private object owner;
        private object CanAddTest;
        private JobConfig job;
        /// <summary>
        /// ExeSqlIdentity and ExeQuery dereference OleDbConn directly, so it must be set before
        /// either is called.
        /// </summary>
        private Lv.Database.OleDB OleDbConn;

        public Lv.Database.OleDB PrimaryDatabase
        {
            get { return OleDbConn; }
        }
        public override String SqlUpdateTemp
        {
            // Targets the same Data_Content_任务ID table as the MySQL templates, with brackets in
            // place of backticks and 1 as true.
            get { return "UPDATE [Data_Content_任务ID] SET [已发]=1 WHERE [标题] is null"; }
        }
        public override String SqlDeleteTemp
        {
            get { return "DELETE FROM [Data_Content_任务ID] Where [标题] is null"; }
        }
        public override String SqlReplaceTemp
        {
            // Has no WHERE clause, so the replacement applies to the title of every row.
            get { return "UPDATE [Data_Content_任务ID] SET [标题]=replace([标题],'原字符串','新字符串')"; }
        }
        public override JobConfig LJob
        {
            get { return job; }
        }
        #endregion

        /// <summary>
        /// Reports success without touching the table or its indexes.
        /// </summary>
        public override bool DropIndex(string tableName)
        {
            return true;
        }
        /// <summary>
        /// Runs the insert on the connection and gives the id it made.
        /// </summary>
        public override int ExeSqlIdentity(string queryString)
        {
            return OleDbConn.ExeSqlIdentity(queryString);
        }
        /// <summary>
        /// Runs the statement on the connection: null when it succeeds, else the error.
        /// </summary>
        public override string ExeQuery(string queryString)
        {
            return OleDbConn.ExeQuery(queryString);
        }

        public override String Error
        {
            get { return ErrorMsg; }
        }
    }
}
