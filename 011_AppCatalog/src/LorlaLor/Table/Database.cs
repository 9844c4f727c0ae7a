/*
 * Maps one row of the database table onto an object with string fields, and reads, inserts,
 * updates and deletes that row through AppConfig.Globals.DbOperator. Load and Update need Id set
 * first, and Insert fills Id from the new row's identity. Instance methods return false on failure
 * and keep the exception text in LastError, while the static Delete returns an error string, or
 * null on success. Every value enters the SQL text through SqlText or SqlNumber.
 */
using Lv;
using LorlaLor;

namespace LorlaLor.Table
{
	//数据库表
	public class Database
	{
		private string id;
		private string name;
		private string type;
		private string prefix;
		private string linkStr;
		private string xmlData;
		private string modifyOn;
		private string databaseModule;
		/// <summary>
		/// The operator is read from AppConfig.Globals when the object is built, and the static
		/// methods use the same source.
		/// </summary>
		private Lv.Database.SQLite db = AppConfig.Globals.DbOperator;
		private string lastError = "";

		public Database()
		{
		}

		public Database(string databaseId)
		{
			this.id = databaseId;
		}

		public string Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public string Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}

		public string Prefix
		{
			get
			{
				return this.prefix;
			}
			set
			{
				this.prefix = value;
			}
		}

		public string LinkStr
		{
			get
			{
				return this.linkStr;
			}
			set
			{
				this.linkStr = value;
			}
		}

		public string XmlData
		{
			get
			{
				return this.xmlData;
			}
			set
			{
				this.xmlData = value;
			}
		}

		public string ModifyOn
		{
			get
			{
				return this.modifyOn;
			}
			set
			{
				this.modifyOn = value;
			}
		}

		public string DatabaseModule
		{
			get
			{
				return this.databaseModule;
			}
			set
			{
				this.databaseModule = value;
			}
		}

		public string LastError
		{
			get
			{
				return this.lastError;
			}
		}

		private static string SqlText(string value)
		{
			// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
			// it's becomes it''s. A null value stays null, which string concatenation then renders
			// as empty.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Writes a bare integer when the text parses as a long, e.g. "007" becomes 7. Otherwise it
		/// writes a quoted, escaped literal, e.g. abc becomes 'abc'.
		/// </summary>
		private static string SqlNumber(string value)
		{
			long number;
			if (long.TryParse(value, out number))
			{
				return number.ToString();
			}
			return "'" + SqlText(value) + "'";
		}

		public bool Load()
		{
			try
			{
				// Without an id no query runs, false is returned and LastError is left as it was.
				if (!string.IsNullOrEmpty(this.id))
				{
					System.Data.DataTable dataTable = this.db.GetDataTable("select databasename,databasetype,databaseprefix,linkstr,xmldata,modifyon,databasemodule from database where databaseid=" + SqlNumber(this.id));
					// Only the first matching row is read. With no row, the fields keep their
					// earlier values and false is returned.
					if (dataTable.Rows.Count > 0)
					{
						this.name = dataTable.Rows[0]["databasename"].ToString();
						this.type = dataTable.Rows[0]["databasetype"].ToString();
						this.prefix = dataTable.Rows[0]["databaseprefix"].ToString();
						this.linkStr = dataTable.Rows[0]["linkstr"].ToString();
						this.xmlData = dataTable.Rows[0]["xmldata"].ToString();
						this.modifyOn = dataTable.Rows[0]["modifyon"].ToString();
						this.databaseModule = dataTable.Rows[0]["databasemodule"].ToString();
						return true;
					}
					return false;
				}
				return false;
			}
			catch (System.Exception ex)
			{
				this.lastError = ex.Message + ex.StackTrace;
				return false;
			}
		}

		public bool Insert()
		{
			try
			{
				string sql = "insert into database(databasename,databasetype,databaseprefix,linkstr,xmldata,modifyon,databasemodule) values('" + SqlText(this.name) + "'," + SqlNumber(this.type) + ",'" + SqlText(this.prefix) + "','" + SqlText(this.linkStr) + "','" + SqlText(this.xmlData) + "','" + SqlText(this.modifyOn) + "','" + SqlText(this.databaseModule) + "')";
				int newId = this.db.ExeSqlIdentity(sql);
				this.db.Close();
				// A positive identity is stored in Id, so a later Update or Load targets the new
				// row.
				if (newId > 0)
				{
					this.id = newId.ToString();
					return true;
				}
				// When no positive id comes back, the SQL text itself is kept in LastError for
				// inspection.
				this.lastError = "failed,sql is " + sql;
				return false;
			}
			catch (System.Exception ex)
			{
				this.lastError = ex.Message + ex.StackTrace;
				return false;
			}
		}

		public bool Update()
		{
			try
			{
				if (!string.IsNullOrEmpty(this.id))
				{
					string sql = "update database set databasename='" + SqlText(this.name) + "',databasetype=" + SqlNumber(this.type) + ",databaseprefix='" + SqlText(this.prefix) + "',linkstr='" + SqlText(this.linkStr) + "',xmldata='" + SqlText(this.xmlData) + "',modifyon='" + SqlText(this.modifyOn) + "',databasemodule='" + SqlText(this.databaseModule) + "' where databaseid=" + SqlNumber(this.id);
					// Success means at least one row changed. An id that matches no row gives
					// false without setting LastError.
					if (this.db.ExeSql(sql) > 0)
					{
						return true;
					}
					return false;
				}
				return false;
			}
			catch (System.Exception ex)
			{
				this.lastError = ex.Message + ex.StackTrace;
				return false;
			}
		}

		/// <summary>
		/// Returns null when at least one row was deleted. A null or empty id is returned as given,
		/// and an exception yields its message.
		/// </summary>
		public static string Delete(string databaseId)
		{
			try
			{
				if (!string.IsNullOrEmpty(databaseId))
				{
					string sql = "delete from database where databaseid=" + SqlNumber(databaseId);
					if (AppConfig.Globals.DbOperator.ExeSql(sql) > 0)
					{
						return null;
					}
					return AppConfig.Globals.DbOperator.ExeSql(sql).ToString();
				}
				return databaseId;
			}
			catch (System.Exception ex)
			{
				return ex.Message;
			}
		}

		/// <summary>
		/// Appends one id-to-name pair per row to the caller's list without clearing it. Returns
		/// false if the query or any Add throws, and pairs added before that stay in the list.
		/// </summary>
		public static bool FillNameList(Lv.KeyedList list)
		{
			try
			{
				string sql = "Select databaseid,databasename FROM database";
				System.Data.DataTable dataTable = AppConfig.Globals.DbOperator.GetDataTable(sql);
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					list.Add(dataTable.Rows[i]["databaseid"].ToString(), dataTable.Rows[i]["databasename"].ToString());
				}
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}
	}
}
