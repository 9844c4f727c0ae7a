/*
 * Access-backed JobDataAccess that keeps a crawl job, a connection string, a field map, two lock
 * objects and an OleDB reader. Its table name comes from Lv.Db.Access.HostDbPath rather than a
 * literal, while the key and extra columns and all three SQL template properties return null. The
 * members only expose stored state, and the class opens no connection itself.
 */
using System.Collections.Generic;
using App.Databases;
using Lv.Database;
using App.Ui;

namespace App.Databases
{
    public class AccessJob : JobDataAccess
    {
        private string connectionString;
        private Dictionary<string, string> fieldMap;
        private object syncRoot;
        private object writeSync;
        private CrawlJob job;
        private Lv.Database.OleDB reader;
        private string error;

        #region ========【导出的数据库公共方法】

        public string TableName
        {
            get
            {
                // Read again on every get, so a change to HostDbPath shows up at once; no copy is
                // cached here.
                return Lv.Db.Access.HostDbPath;
            }
        }

        private string ExtraColumn
        {
            get
            {
                return null;
            }
        }

        public string KeyColumn
        {
            get
            {
                return null;
            }
        }

        public Lv.Database.OleDB Reader
        {
            get
            {
                return this.reader;
            }
        }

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
