using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Configuration;

namespace DataStore
{
    /// <summary>
    /// The job tables in an Access file, through OLE DB (JobTables).
    /// </summary>
    public partial class AccessJobDatabase
    {

        /// <param name="connString">the .mdb file</param>
        public AccessJobDatabase(string connString)
        {
            ConnectionString = connString;
            owner = new object();
            CanAddTest = new object();
            OleDbConn = new Lv.Database.OleDB("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + connString);
            OleDbConn2 = new Lv.Database.OleDB("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + connString);
            tables = new JobTables(OleDbConn, JobTables.Dialect.Access, "Content", "PageUrl", "DownloadFile");
        }

        /// <summary>
        /// Deletes the job's database file.
        /// </summary>
        public override bool DeletJobDataBase()
        {
            OleDbConn.Close();
            OleDbConn2.Close();
            File.Delete(ConnectionString);
            return true;
        }

        /// <summary>
        /// Copies the records into the new job's file, beside this one and named by its JobId.
        /// </summary>
        public override bool PasteJob(string SelectField, JobConfig NewJob, bool IsFilter)
        {
            string file = Path.Combine(Path.GetDirectoryName(ConnectionString), NewJob.JobId + ".mdb");
            AccessJobDatabase pasted = new AccessJobDatabase(file);
            if (!pasted.CreateJobTable(NewJob))
            {
                ErrorMsg = pasted.Error;
                return false;
            }
            pasted.OleDbConn.Close();
            return Done(tables.CopyRecords(SelectField, "[Content] IN '" + file.Replace("'", "''") + "'", IsFilter));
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
