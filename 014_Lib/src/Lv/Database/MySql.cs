using MySql.Data.MySqlClient;

namespace Lv.Database
{
    /// <summary>
    /// A MySQL (or MariaDB) database, by connection string.
    /// </summary>
    public class MySql : DBOperator
    {
        public MySql(string connectionString) : base(new MySqlConnection(connectionString))
        {
        }

        protected override string IdentitySql
        {
            get { return "select LAST_INSERT_ID()"; }
        }
    }
}
