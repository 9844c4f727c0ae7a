/*
 * SQLite-backed JobDataAccess shaped like the OLE DB job: a crawl job, connection string, field
 * map, two lock objects, and distinct reader and writer SQLite objects. It declares no table or
 * column names, and all three SQL template properties return null.
 */
using System.Collections.Generic;
using App.Databases;
using App.Ui;

namespace App.Databases
{
    public class SqliteJob : JobDataAccess
    {
        private string connectionString;
        private Dictionary<string, string> fieldMap;
        private object syncRoot;
        private object writeSync;
        private CrawlJob job;
        private Lv.Database.SQLite reader;
        /// <summary>
        /// Kept in its own field apart from reader, so reading and writing may use separate SQLite
        /// objects.
        /// </summary>
        private Lv.Database.SQLite writer;
        private string error;

        #region ========【导出的数据库公共方法】

        public Lv.Database.SQLite Reader
        {
            get
            {
                return this.reader;
            }
        }

        public Lv.Database.SQLite Writer
        {
            get
            {
                return this.writer;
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
