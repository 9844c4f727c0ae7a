/*
 * MySQL-backed JobDataAccess that holds the crawl job, connection string, field map and two lock
 * objects. TableName and KeyColumn are public and return the fixed names Host and Database.
 * ExtraColumn is private and returns Charset, and the SQL template properties return null.
 */
using System.Collections.Generic;
using App.Databases;
using Lv.Database;
using App.Ui;

namespace App.Databases
{
    public class MySqlJob : JobDataAccess
    {
        private string connectionString;
        private Dictionary<string, string> fieldMap;
        private object syncRoot;
        private object writeSync;
        private CrawlJob job;
        private string error;

        #region ========【导出的数据库公共方法】

        public string TableName
        {
            get
            {
                return "Host";
            }
        }

        public string KeyColumn
        {
            get
            {
                return "Database";
            }
        }

        private string ExtraColumn
        {
            get
            {
                return "Charset";
            }
        }

        /// <summary>
        /// Auto-property with a private setter, so only code inside MySqlJob can assign the reader;
        /// it reads null until that happens.
        /// </summary>
        public Lv.Database.MySql Reader { get; private set; }

        public override string SqlUpdateTemp
        {
            get { return null; }
        }

        public override string SqlDeleteTemp
        {
            get { return null; }
        }

        public override string SqlReplaceTemp
        {
            get { return null; }
        }

        public override CrawlJob LJob
		{
			get
			{
				return this.job;
			}
		}

        public override string Error
        {
            get
            {
                return this.error;
            }
        }

        #endregion
    }
}
