/*
 * MongoDB-backed JobDataAccess that keeps a crawl job, a public Mongo client, the selected
 * database, and lists of collection and column names. It also has the same connection-string,
 * field-map and lock fields as the other job classes. Its private TableName, KeyColumn and
 * ExtraColumn return the fixed names Host, Database and Collection, and the three SQL template
 * properties return null.
 */
using System.Collections.Generic;
using App.Databases;
using MongoDB;
using App.Ui;

namespace App.Databases
{
    public class MongoJob : JobDataAccess
    {
        private string connectionString;
        private Dictionary<string, string> fieldMap;
        private List<string> collectionNames;
        private object syncRoot;
        private object writeSync;
        private CrawlJob job;
        /// <summary>
        /// Public field rather than a property, so any caller can replace the client directly.
        /// </summary>
        public MongoDB.Mongo Client;
        private MongoDB.IMongoDatabase database;
        private List<string> columnNames;
        private string error;

        #region ========【导出的数据库公共方法】

        private string TableName
        {
            get
            {
                return "Host";
            }
        }

        private string KeyColumn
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
                return "Collection";
            }
        }

        /// <summary>
        /// Returns the stored database reference itself; reading it does no lookup through Client.
        /// </summary>
        public MongoDB.IMongoDatabase Database
        {
            get
            {
                return this.database;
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
