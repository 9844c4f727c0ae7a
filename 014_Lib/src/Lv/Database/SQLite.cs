using System.IO;
using Microsoft.Data.Sqlite;

namespace Lv.Database
{
    /// <summary>
    /// A SQLite database file. The native library opens the path as written, so backslashes are
    /// turned into this system's separator.
    /// </summary>
    public class SQLite : DBOperator
    {
        public SQLite(string file) : base(new SqliteConnection("Data Source=" + file.Replace('\\', Path.DirectorySeparatorChar)))
        {
        }

        protected override string IdentitySql
        {
            get { return "select last_insert_rowid()"; }
        }
    }
}
