using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Configuration;

namespace DataStore
{
    /// <summary>
    /// The job tables of a job in a MySQL database: Data_Content_, Data_PageUrl_ and Data_File_ with the JobId (JobTables).
    /// </summary>
    public partial class MySqlJobDatabase
    {

        public MySqlJobDatabase(string connString, JobConfig Job)
        {
            ConnectionString = connString;
            job = Job;
            owner = new object();
            CanAddTest = new object();
            MySqlConn = new Lv.Database.MySql(connString);
            tables = new JobTables(MySqlConn, JobTables.Dialect.MySql, "Data_Content_" + Job.JobId, "Data_PageUrl_" + Job.JobId, "Data_File_" + Job.JobId);
        }

        /// <summary>
        /// Drops the job's tables.
        /// </summary>
        public override bool DeletJobDataBase()
        {
            return Done(tables.DropTables());
        }

        /// <summary>
        /// Copies the records into the new job's content table.
        /// </summary>
        public override bool PasteJob(string SelectField, JobConfig NewJob, bool IsFilter)
        {
            return Done(tables.CopyRecords(SelectField, tables.Q("Data_Content_" + NewJob.JobId), IsFilter));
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
