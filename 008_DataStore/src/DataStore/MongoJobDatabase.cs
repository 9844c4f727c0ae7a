/*
 * MongoDB version of the job database. It holds an IMongoDatabase handle, returns shell-style
 * update and remove templates, and implements several SQL-oriented members as fixed results that
 * touch no data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Configuration;

namespace DataStore
{
    public partial class MongoJobDatabase : JobDatabase
    {
        string ErrorMsg;

        #region=====其他属性====
        private string ConnectionString;
        private Dictionary<string, string> fieldValues;
        private List<string> fieldNames;
        private object owner;
        private object CanAddTest;
        private JobConfig job;
        private MongoDB.IMongoDatabase mongoDatabase;
        private List<string> collectionNames;

        public MongoDB.IMongoDatabase MongoDatabase
        {
            get { return mongoDatabase; }
        }
        public override String SqlUpdateTemp
        {
            // Shell-style update that matches documents whose 标题 is an empty string and sets 已发 to
            // true.
            get { return "update({标题:\"\"},{$set:{已发:true}})"; }
        }
        public override String SqlDeleteTemp
        {
            get { return "remove({标题:\"\"})"; }
        }
        public override String SqlReplaceTemp
        {
            // This backend has no replace template, so callers get an empty string.
            get { return ""; }
        }
        public override JobConfig LJob
        {
            get { return job; }
        }
        #endregion

        /// <summary>
        /// Ignores the statement and always reports 0 affected rows.
        /// </summary>
        public override int ExeSql(string SQL)
        {
            return 0;
        }
        /// <summary>
        /// Reports success without altering anything, so callers treat the column changes as
        /// applied.
        /// </summary>
        public override bool AlterJobTable(List<String> commColList, List<String> customColList, List<String> colList, List<String> delColList)
        {
            return true;
        }
        /// <summary>
        /// Returns true without copying any records to NewJob.
        /// </summary>
        public override bool PasteJob(string SelectField, JobConfig NewJob, bool IsFilter)
        {
            return true;
        }
        public override int ExeSqlIdentity(string queryString)
        {
            return 0;
        }
        /// <summary>
        /// Returns an empty string without running the query.
        /// </summary>
        public override string ExeQuery(string queryString)
        {
            return "";
        }
        /// <summary>
        /// Returns a new table with no columns or rows, so callers that loop over rows find none.
        /// </summary>
        public override DataTable GetDownLoadFiles(string condition)
        {
            return new DataTable();
        }

        public override String Error
        {
            get { return ErrorMsg; }
        }
    }
}
