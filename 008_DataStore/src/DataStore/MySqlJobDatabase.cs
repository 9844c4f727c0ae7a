/*
 * MySQL version of the job database. It keeps one MySql connection, exposed as PrimaryDatabase,
 * and returns backtick-quoted templates for the Data_Content_任务ID table.
 */
using System;
using System.Collections.Generic;
using Lv.Database;
using Configuration;

namespace DataStore
{
    public partial class MySqlJobDatabase : SqlJobDatabase
    {
        string ErrorMsg;

        #region=====其他属性====
        private string ConnectionString;
        private Dictionary<string, string> fieldValues;
        private object owner;
        private object CanAddTest;
        private JobConfig job;
        private Lv.Database.MySql MySqlConn;

        public Lv.Database.MySql PrimaryDatabase
        {
            get { return MySqlConn; }
        }
        public override String SqlUpdateTemp
        {
            // Marks rows as published with 1 where the title is null.
            get { return "UPDATE `Data_Content_任务ID` SET `已发`=1 WHERE `标题` is null"; }
        }
        public override String SqlDeleteTemp
        {
            get { return "DELETE FROM `Data_Content_任务ID` Where `标题` is null"; }
        }
        public override String SqlReplaceTemp
        {
            // Uses MySQL's replace() on the title column with no WHERE clause, so the change
            // reaches every row.
            get { return "UPDATE `Data_Content_任务ID` SET `标题`=replace(`标题`,'原字符串','新字符串')"; }
        }
        public override JobConfig LJob
        {
            get { return job; }
        }
        #endregion

        public override String Error
        {
            get { return ErrorMsg; }
        }
    }
}
