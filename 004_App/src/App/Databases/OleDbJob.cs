/*
 * OLE DB-backed JobDataAccess that keeps separate reader and writer OleDB objects next to the job,
 * connection string, field map and lock objects. Unlike the Access and MySQL jobs, it declares no
 * table or column names, and its SQL template properties return null.
 */
using System.Collections.Generic;
using App.Ui;

namespace App.Databases
{
    public class OleDbJob : JobDataAccess
    {
        private string connectionString;
        private Dictionary<string, string> fieldMap;
        private object syncRoot;
        private object writeSync;
        private CrawlJob job;
        private Lv.Database.OleDB reader;
        /// <summary>
        /// Held apart from reader, so reads and writes can go through different OleDB objects.
        /// </summary>
        private Lv.Database.OleDB writer;
        private string error;

        #region ========【导出的数据库公共方法】

        public override CrawlJob LJob
        {
            get
            {
                return this.job;
            }
        }

        public Lv.Database.OleDB Reader
        {
            get
            {
                return this.reader;
            }
        }

        public Lv.Database.OleDB Writer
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
