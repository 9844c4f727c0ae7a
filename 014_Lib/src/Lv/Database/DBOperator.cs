using System;
using System.Data;
using System.Data.Common;

namespace Lv.Database
{
    /// <summary>
    /// A database connection that runs SQL text. Each call opens the connection when it is closed
    /// and leaves it open until Close. Failures are recorded in Error rather than thrown, except
    /// by GetDataTable.
    /// </summary>
    public abstract class DBOperator
    {
        /// <summary>
        /// Made by the constructor, so its ConnectionString can be read before Open.
        /// </summary>
        public DbConnection Connection;

        /// <summary>
        /// The message of the last failure; "" after a call that succeeded.
        /// </summary>
        public string Error = "";

        private DbTransaction transaction;

        protected DBOperator(DbConnection connection)
        {
            Connection = connection;
        }

        /// <summary>
        /// The statement that reads the id the last insert made on this connection.
        /// </summary>
        protected abstract string IdentitySql { get; }

        public void Open()
        {
            Error = "";
            try
            {
                if (Connection.State != ConnectionState.Open)
                {
                    Connection.Open();
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
            }
        }

        /// <summary>
        /// Closes the connection, unless a transaction is running on it.
        /// </summary>
        public void Close()
        {
            if (transaction == null)
            {
                Connection.Close();
            }
        }

        public void BeginTrans()
        {
            Open();
            transaction = Connection.BeginTransaction();
        }

        public void CommitTrans()
        {
            transaction.Commit();
            transaction = null;
        }

        /// <summary>
        /// Rolls back the running transaction, if there is one (disposing a transaction that was
        /// not committed rolls it back).
        /// </summary>
        public void RollbackTrans()
        {
            if (transaction != null)
            {
                transaction.Dispose();
                transaction = null;
            }
        }

        /// <summary>
        /// The marker that stands for the i-th value in a statement's text.
        /// </summary>
        public virtual string Marker(int i)
        {
            return "@p" + i;
        }

        /// <summary>
        /// A command of the statement, with values bound, in order, to its markers (Marker).
        /// </summary>
        private DbCommand Command(string sql, object[] values)
        {
            Open();
            DbCommand command = Connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        /// <summary>
        /// Runs the statement; the number of rows it changed, or -1 when it fails.
        /// </summary>
        public int ExeSql(string sql, params object[] values)
        {
            try
            {
                int count = Command(sql, values).ExecuteNonQuery();
                Error = "";
                return count;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Runs the statement; null when it succeeds, else the error message.
        /// </summary>
        public string ExeQuery(string sql)
        {
            return ExeSql(sql) < 0 ? Error : null;
        }

        /// <summary>
        /// Runs an insert; the id of the row it made, or 0 when it fails.
        /// </summary>
        public int ExeSqlIdentity(string sql, params object[] values)
        {
            try
            {
                Command(sql, values).ExecuteNonQuery();
                int id = IdentitySql == null ? 0 : Convert.ToInt32(Command(IdentitySql, new object[0]).ExecuteScalar());
                Error = "";
                return id;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return 0;
            }
        }

        /// <summary>
        /// The rows the query selects; throws when it fails.
        /// </summary>
        public DataTable GetDataTable(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (DbDataReader reader = Command(sql, values).ExecuteReader())
            {
                table.Load(reader);
            }
            return table;
        }
    }
}
