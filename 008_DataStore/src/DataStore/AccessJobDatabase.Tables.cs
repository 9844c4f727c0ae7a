using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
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
        /// Makes the tables, first making the empty .mdb file when it is missing (a Jet connection
        /// makes no file): ADOX's Catalog.Create on the same connection string, late-bound.
        /// </summary>
        public override bool CreateJobTable(JobConfig Job)
        {
            if (!File.Exists(ConnectionString))
            {
                try
                {
                    Type catalogType = Type.GetTypeFromProgID("ADOX.Catalog");
                    object catalog = Activator.CreateInstance(catalogType);
                    catalogType.InvokeMember("Create", BindingFlags.InvokeMethod, null, catalog, new object[] { OleDbConn.Connection.ConnectionString });
                    object connection = catalogType.InvokeMember("ActiveConnection", BindingFlags.GetProperty, null, catalog, null);
                    connection.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, connection, null);
                }
                catch (Exception ex)
                {
                    ErrorMsg = ex.Message;
                    return false;
                }
            }
            return base.CreateJobTable(Job);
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
