/*
 * Access version of the job database. It keeps two OleDB connections, exposed as PrimaryDatabase
 * and SecondaryDatabase, and returns template SQL for the Content table with bracket-quoted column
 * names.
 */
using System;
using System.Collections.Generic;
using Lv.Database;
using Configuration;

namespace DataStore
{
    public partial class AccessJobDatabase : SqlJobDatabase
    {
        string ErrorMsg;

        #region=====其他属性====
        private string ConnectionString;
        private Dictionary<string, string> fieldValues;
        private object owner;
        private object CanAddTest;
        private JobConfig job;
        private Lv.Database.OleDB OleDbConn, OleDbConn2;

        public override JobConfig LJob
        {
            get { return job; }
        }
        public Lv.Database.OleDB PrimaryDatabase
        {
            get { return OleDbConn; }
        }
        public Lv.Database.OleDB SecondaryDatabase
        {
            get { return OleDbConn2; }
        }
        public override String SqlUpdateTemp
        {
            // Sets the flag with the literal true and matches titles equal to the empty string,
            // while the SQL Server, MySQL and SQLite templates use 1 and test for null.
            get { return "UPDATE Content SET [已发]=true WHERE [标题]=''"; }
        }
        public override String SqlDeleteTemp
        {
            get { return "DELETE FROM Content Where [标题]=''"; }
        }
        public override String SqlReplaceTemp
        {
            // A CRLF and an explanatory note follow the UPDATE statement, so the returned text is
            // more than a single runnable statement.
            get { return "UPDATE Content SET [标题]=replace([标题],'原字符串','新字符串')\r\n.mdb数据库执行替换操作必须使用Access软件内点击查询->执行上述SQL，外部软件中通过Ado.net无法执行该替换语句"; }
        }
        #endregion

        public override String Error
        {
            get { return ErrorMsg; }
        }
    }
}
