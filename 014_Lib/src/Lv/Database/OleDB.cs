using System.Data.OleDb;

namespace Lv.Database
{
    /// <summary>
    /// An OLE DB database (Access, SQL Server), by connection string.
    /// </summary>
    public class OleDB : DBOperator
    {
        public OleDB(string connectionString) : base(new OleDbConnection(connectionString))
        {
        }

        protected override string IdentitySql
        {
            get { return "select @@IDENTITY"; }
        }

        /// <summary>
        /// OLE DB binds values by position, to ? markers.
        /// </summary>
        public override string Marker(int i)
        {
            return "?";
        }
    }
}
