/*
 * Forwards each job-data call to the JobTables built by the concrete back end, so every SQL back
 * end shares one implementation. Calls that report success as a bool go through Done, which copies
 * the tables' last error into the subclass through KeepError. Calls that return counts, lists,
 * tables or raw SQL results leave the kept error untouched. Subclasses must build tables in their
 * constructors before any member runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Configuration;

namespace DataStore
{
    /// <summary>
    /// The side of the contract that the SQL back ends (SQLite, MySQL, Access, SQL Server) share:
    /// each member runs on the back end's JobTables, in its dialect, on its connection.
    /// </summary>
    public abstract class SqlJobDatabase : JobDatabase
    {
        /// <summary>
        /// Built by a subclass constructor with its connection, dialect and table names, such as
        /// Data_Content_ plus the JobId.
        /// </summary>
        protected JobTables tables;

        /// <summary>
        /// Keeps the job whose tables were made, as LJob.
        /// </summary>
        protected abstract void KeepJob(JobConfig job);

        /// <summary>
        /// Keeps the last failure's message, as Error.
        /// </summary>
        protected abstract void KeepError(string error);

        /// <summary>
        /// Raw SQL runs on the same connection that tables uses and bypasses Done, so Error keeps
        /// its earlier value.
        /// </summary>
        public override int ExeSql(string SQL)
        {
            return tables.Db.ExeSql(SQL);
        }

        public override int ExeSqlIdentity(string queryString)
        {
            return tables.Db.ExeSqlIdentity(queryString);
        }

        public override string ExeQuery(string queryString)
        {
            return tables.Db.ExeQuery(queryString);
        }

        public override bool DeletePageUrl(string Condition)
        {
            return Done(tables.DeletePageUrl(Condition));
        }

        public override bool TruncatePageUrl(string Condition)
        {
            // Runs the same delete as DeletePageUrl.
            return Done(tables.DeletePageUrl(Condition));
        }

        public override bool TruncateJobPageUrl(string Condition)
        {
            return Done(tables.TruncateJobPageUrl(Condition));
        }

        public override bool UrlRepeatInPageUrl(string Url)
        {
            return tables.UrlRepeat(Url);
        }

        public override bool CreatePageUrl(string PageUrl)
        {
            return Done(tables.AddPageUrl(PageUrl, null));
        }

        public override bool CreateJobTable(JobConfig Job)
        {
            // The job is kept before the tables are made, so LJob is set even when creation fails.
            KeepJob(Job);
            return Done(tables.CreateJobTable(Job));
        }

        public override bool CreateIndex(string tableName)
        {
            return Done(tables.CreateIndex(tableName));
        }

        public override bool DropIndex(string tableName)
        {
            return Done(tables.DropIndex(tableName));
        }

        public override int DeleteRecordByIds(string condition)
        {
            return tables.DeleteRecords(condition);
        }

        public override bool TruncateJobData()
        {
            return Done(tables.TruncateJobData());
        }

        public override bool AlterJobTable(List<String> commColList, List<String> customColList, List<String> colList, List<String> delColList)
        {
            return Done(tables.AlterJobTable(colList, delColList));
        }

        public override bool AddManyCreateUrl(List<string> UrlList, Dictionary<string, string> NewRowFieldsValue)
        {
            return Done(tables.AddManyUrls(UrlList, NewRowFieldsValue));
        }

        public override bool SignContentBool(string condition, bool isDelete, string fileName)
        {
            return Done(tables.SignContent(condition, isDelete));
        }

        public override List<string> GetAllIdsWillDo(string condition, bool isSelectSelected)
        {
            return tables.GetIds(condition, isSelectSelected);
        }

        public override int CountAllIdsWillDo(string condition, bool isSelectSelected)
        {
            return tables.CountIds(condition, isSelectSelected);
        }

        public override bool AddListUrls(Lv.KeyedList kl, Dictionary<string, string> NewRowFieldsValue)
        {
            return Done(tables.AddListUrls(kl, NewRowFieldsValue));
        }

        public override string UpdataJobRecord(string id, Dictionary<string, string> record)
        {
            return tables.UpdateRecord(id, record);
        }

        public override bool UpdataJobField(string condition, string fieldName, string val)
        {
            return Done(tables.UpdateField(condition, fieldName, val));
        }

        public override int DeleteBoolRecord(string condition, bool equalValue, string ids)
        {
            return tables.DeleteBoolRecord(condition, equalValue, ids);
        }

        public override int DeleteJobField(string condition, string colName, string equalvalue)
        {
            return tables.DeleteByField(condition, colName, equalvalue);
        }

        public override int GetAllDataCount()
        {
            return tables.CountAll();
        }

        public override int GetCountData(int status)
        {
            return tables.CountPublished(status);
        }

        public override void DeleteLocalFile(JobConfig Job)
        {
            // The base folder comes from the Job argument, whereas DeleteFilesByIds uses the kept
            // LJob.
            tables.DeleteLocalFiles(tables.GetFiles(""), Job.BaseFileDir);
        }

        public override DataTable MakeMultiPage(int pageSize, int PageCount, int currentPage, int totalPageCount, string FilterType, string Condition, string OrderField, bool IsSelectQueued, string SelectField)
        {
            return tables.MakePage(pageSize, currentPage, totalPageCount, FilterType, Condition, OrderField, IsSelectQueued, SelectField);
        }

        public override string AddLoopRecordToJob(Dictionary<string, string> SelectedValues)
        {
            return tables.AddRecord(SelectedValues);
        }

        public override void DeleteFilesByIds(string ids)
        {
            // With no job kept yet, the base folder is the empty string.
            tables.DeleteFiles(ids, LJob == null ? "" : LJob.BaseFileDir);
        }

        public override int AddDownloadFile(string Keyword, string Thumb, string Poster, string GroupName, string Recommand, string FilePath, string Relation)
        {
            return tables.AddDownloadFile(Keyword, Thumb, Poster, GroupName, Recommand, FilePath, Relation);
        }

        public override DataTable GetDownLoadFiles(string condition)
        {
            return tables.GetFiles(condition);
        }

        public override int GetDownLoadOKFilesCount(string condition)
        {
            return tables.CountFilesDone(condition);
        }

        public override bool UpdateDownloadFile(string condition, string Result)
        {
            return Done(tables.UpdateFile(condition, Result));
        }

        public override DataTable LoadDataByIds(string ids, bool isSelectSelected)
        {
            return tables.LoadByIds(ids, isSelectSelected);
        }

        /// <summary>
        /// Called after the tables call has finished, so the error copied is that call's error. The
        /// bool is passed through unchanged.
        /// </summary>
        protected bool Done(bool done)
        {
            KeepError(tables.Error);
            return done;
        }
    }
}
