using System.Data.OracleClient;

namespace Lv.Database
{
    /// <summary>
    /// An Oracle database, by connection string. Oracle tables have no identity column, so
    /// ExeSqlIdentity gives 0.
    /// </summary>
    public class Oracle : DBOperator
    {
        public Oracle(string connectionString) : base(new OracleConnection(connectionString))
        {
        }

        protected override string IdentitySql
        {
            get { return null; }
        }
    }
}
