using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Configuration;

namespace DataStore
{
    /// <summary>
    /// The job tables in the SQLite file (JobTables).
    /// </summary>
    public partial class SqliteJobDatabase
    {

        /// <summary>
        /// Deletes the job's database file.
        /// </summary>
        public override bool DeletJobDataBase()
        {
            OleDbConn.Close();
            OleDbConn2.Close();
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            File.Delete(ConnectionString.Replace('\\', Path.DirectorySeparatorChar));
            return true;
        }

        /// <summary>
        /// Copies the records into the new job's file, beside this one and named by its JobId.
        /// </summary>
        public override bool PasteJob(string SelectField, JobConfig NewJob, bool IsFilter)
        {
            string file = Path.Combine(Path.GetDirectoryName(ConnectionString.Replace('\\', Path.DirectorySeparatorChar)), NewJob.JobId + ".db3");
            SqliteJobDatabase pasted = new SqliteJobDatabase(file);
            if (!pasted.CreateJobTable(NewJob))
            {
                ErrorMsg = pasted.Error;
                return false;
            }
            pasted.OleDbConn.Close();
            OleDbConn.ExeSql("ATTACH DATABASE @p0 AS pasted", file);
            bool done = Done(tables.CopyRecords(SelectField, "pasted.[Content]", IsFilter));
            OleDbConn.ExeSql("DETACH DATABASE pasted");
            return done;
        }

        protected override void KeepJob(JobConfig Job)
        {
            job = Job;
        }

        protected override void KeepError(string error)
        {
            ErrorMsg = error;
        }
    }
}
