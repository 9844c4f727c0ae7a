/*
 * Builds every statement for a job's content, page-address and downloaded-file tables on one
 * DBOperator. The table names and the dialect are fixed at construction, and the dialect chooses
 * quoting, column types, key syntax and paging. Writes go through Run, which copies the
 * connection's error into Error, and reads go through Count or GetDataTable. Page addresses are
 * matched by the MD5 of their URL, so UrlRepeat and AddListUrls compare hashes, not text.
 * CreateJobTable makes the tables that all other calls read or write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Configuration;
using Lv.Database;

namespace DataStore
{
    /// <summary>
    /// The SQL job databases' tables, in one dialect, on one connection:
    /// - content: ID, PageUrl, [标题], [已发] (1 when published), IsNewRecord (0 hides the record
    ///   from the result set), IsSelected (1 when queued), and a text column for each label rule of
    ///   the job;
    /// - page addresses: ID, Url, UrlMD5, QueueSource, QueueName;
    /// - downloaded files: ID, Keyword, Thumb, Poster, GroupName, Recommand, FilePath, Relation,
    ///   Result ("OK" once downloaded).
    /// Conditions are SQL of the dialect, as the JobDatabase contract takes them; values that
    /// the tables are given are passed as parameters, marked as the connection binds them
    /// (DBOperator.Marker).
    /// </summary>
    public class JobTables
    {
        public enum Dialect
        {
            Sqlite,
            MySql,
            Access,
            SqlServer
        }

        private readonly DBOperator db;

        public DBOperator Db
        {
            get { return db; }
        }
        private readonly Dialect dialect;
        public readonly string Content;
        public readonly string PageUrl;
        public readonly string Files;
        /// <summary>
        /// Replaced on each Run and UpdateRecord with the connection's current error text, so it
        /// describes only the latest statement.
        /// </summary>
        public string Error = "";

        public JobTables(DBOperator db, Dialect dialect, string content, string pageUrl, string files)
        {
            this.db = db;
            this.dialect = dialect;
            Content = content;
            PageUrl = pageUrl;
            Files = files;
        }

        /// <summary>
        /// The name quoted for the dialect.
        /// </summary>
        public string Q(string name)
        {
            // The name goes in as is, e.g. Q("Url") gives [Url], or `Url` for MySQL.
            return dialect == Dialect.MySql ? "`" + name + "`" : "[" + name + "]";
        }

        private string Text
        {
            get { return dialect == Dialect.Access ? "MEMO" : dialect == Dialect.SqlServer ? "NVARCHAR(MAX)" : "TEXT"; }
        }

        private string Key
        {
            // The short type for indexable columns such as UrlMD5 and the content PageUrl;
            // CreateIndex relies on those columns being Key and not Text.
            get { return dialect == Dialect.SqlServer ? "NVARCHAR(255)" : "VARCHAR(255)"; }
        }

        private string Id
        {
            // An auto-numbered primary key; AddRecord and AddDownloadFile read the newest id back
            // as MAX(ID), which depends on ids increasing.
            get
            {
                switch (dialect)
                {
                    case Dialect.Sqlite:
                        return "ID INTEGER PRIMARY KEY AUTOINCREMENT";
                    case Dialect.MySql:
                        return "ID INT AUTO_INCREMENT PRIMARY KEY";
                    case Dialect.Access:
                        return "ID COUNTER PRIMARY KEY";
                    default:
                        return "ID INT IDENTITY(1,1) PRIMARY KEY";
                }
            }
        }

        private static string Where(string condition)
        {
            // A null or empty condition adds nothing, so "" acts on the whole table; And assumes a
            // WHERE clause already precedes it.
            return string.IsNullOrEmpty(condition) ? "" : " WHERE " + condition;
        }

        private static string And(string condition)
        {
            return string.IsNullOrEmpty(condition) ? "" : " AND " + condition;
        }

        private bool Run(string sql, params object[] values)
        {
            // Any non-negative count is success, so a statement that changes zero rows still
            // returns true; a negative count marks failure.
            bool done = db.ExeSql(sql, values) >= 0;
            Error = db.Error;
            return done;
        }

        private int Count(string sql, params object[] values)
        {
            // Reads the first cell of the first row; it is used for COUNT(*) queries, which return
            // one row.
            return Convert.ToInt32(db.GetDataTable(sql, values).Rows[0][0]);
        }

        public static string MD5(string text)
        {
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // The result is 32 lower-case hex characters of the UTF-8 bytes' hash, e.g. "abc"
                // gives 900150983cd24fb0d6963f7d28e17f72.
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
            }
        }

        private bool CreateTable(string table, string columns)
        {
            // Each dialect skips an existing table in its own way: SQL Server checks OBJECT_ID,
            // SQLite and MySQL use IF NOT EXISTS, and Access has neither.
            switch (dialect)
            {
                case Dialect.SqlServer:
                    return Run("IF OBJECT_ID(N'" + table + "') IS NULL CREATE TABLE " + Q(table) + " (" + columns + ")");
                case Dialect.Access:
                    // The Access CREATE fails when the table exists, so its result is ignored; a
                    // COUNT on the table then gives true whenever the table is readable, whether
                    // it is new or old.
                    Run("CREATE TABLE " + Q(table) + " (" + columns + ")");
                    try
                    {
                        Count("SELECT COUNT(*) FROM " + Q(table));
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Error = ex.Message;
                        return false;
                    }
                default:
                    return Run("CREATE TABLE IF NOT EXISTS " + Q(table) + " (" + columns + ")");
            }
        }

        /// <summary>
        /// Makes the three tables, when they are missing, with a column for each label rule.
        /// </summary>
        public bool CreateJobTable(JobConfig job)
        {
            StringBuilder content = new StringBuilder(Id + ", PageUrl " + Key + ", " + Q("标题") + " " + Text + ", " + Q("已发") + " INT DEFAULT 0, IsNewRecord INT DEFAULT 1, IsSelected INT DEFAULT 0");
            // A null label list gives only the fixed columns, and a rule named 标题 reuses the fixed
            // title column instead of adding it twice.
            foreach (Super.Parse.Rule rule in job.ListLabel ?? new List<Super.Parse.Rule>())
            {
                if (rule.Name != "标题")
                {
                    content.Append(", " + Q(rule.Name) + " " + Text);
                }
            }
            // && stops at the first table that fails and leaves Error from that step; any tables
            // made before it remain.
            return CreateTable(Content, content.ToString())
                && CreateTable(PageUrl, Id + ", Url " + Text + ", UrlMD5 " + Key + ", QueueSource " + Key + ", QueueName " + Key)
                && CreateTable(Files, Id + ", Keyword " + Key + ", Thumb " + Text + ", Poster " + Text + ", GroupName " + Key + ", Recommand " + Key + ", FilePath " + Text + ", Relation " + Key + ", Result " + Key);
        }

        public bool CreateIndex(string table)
        {
            // The index is named IX_ plus the table name; the page-address table is indexed on
            // UrlMD5, which UrlRepeat looks up, and the content table on PageUrl.
            return Run("CREATE INDEX " + Q("IX_" + table) + " ON " + Q(table) + " (" + (table == PageUrl ? "UrlMD5" : "PageUrl") + ")");
        }

        public bool DropIndex(string table)
        {
            // SQLite index names are schema-wide, so its DROP INDEX takes no table; the other
            // dialects name the table with ON.
            return Run(dialect == Dialect.Sqlite ? "DROP INDEX IF EXISTS " + Q("IX_" + table) : "DROP INDEX " + Q("IX_" + table) + " ON " + Q(table));
        }

        /// <summary>
        /// Adds a page address with the row's other fields (column to value); an empty url is none.
        /// </summary>
        public bool AddPageUrl(string url, Dictionary<string, string> fields)
        {
            // Url and its hash always come first, and each extra field adds a column and its value
            // in the same order, so column i binds to Marker(i).
            List<string> columns = new List<string> { "Url", "UrlMD5" };
            List<object> values = new List<object> { url, MD5(url) };
            foreach (KeyValuePair<string, string> field in fields ?? new Dictionary<string, string>())
            {
                columns.Add(Q(field.Key));
                values.Add(field.Value);
            }
            // An empty url returns false before any SQL runs; a null url throws earlier, inside
            // MD5.
            return url != "" && Run(Insert(PageUrl, columns), values.ToArray());
        }

        private string Insert(string table, List<string> columns)
        {
            // One placeholder per column, e.g. three columns give VALUES
            // (Marker(0),Marker(1),Marker(2)).
            string[] parameters = new string[columns.Count];
            for (int i = 0; i < parameters.Length; i++)
            {
                parameters[i] = db.Marker(i);
            }
            return "INSERT INTO " + Q(table) + " (" + string.Join(",", columns.ToArray()) + ") VALUES (" + string.Join(",", parameters) + ")";
        }

        public bool UrlRepeat(string url)
        {
            // The lookup is by hash, so two URLs that differ only in letter case count as
            // different.
            return Count("SELECT COUNT(*) FROM " + Q(PageUrl) + " WHERE UrlMD5=" + db.Marker(0), MD5(url)) > 0;
        }

        /// <summary>
        /// Adds each address of the list (url to its MD5) that the table does not hold yet.
        /// </summary>
        public bool AddListUrls(Lv.KeyedList urls, Dictionary<string, string> fields)
        {
            // Only the keys are used. UrlRepeat runs before each insert, so a URL repeated in the
            // list is added once. The first failed insert, including an empty key, stops the loop
            // and leaves earlier rows in place.
            foreach (System.Collections.DictionaryEntry entry in urls)
            {
                if (!UrlRepeat(entry.Key.ToString()) && !AddPageUrl(entry.Key.ToString(), fields))
                {
                    return false;
                }
            }
            return true;
        }

        public bool AddManyUrls(List<string> urls, Dictionary<string, string> fields)
        {
            // This does not check for URLs already stored, so repeats are inserted again; the
            // first failure, including an empty url, stops the loop.
            foreach (string url in urls)
            {
                if (!AddPageUrl(url, fields))
                {
                    return false;
                }
            }
            return true;
        }

        public bool DeletePageUrl(string condition)
        {
            return Run("DELETE FROM " + Q(PageUrl) + Where(condition));
        }

        /// <summary>
        /// Removes the page addresses of the records the condition selects, so they are collected again.
        /// </summary>
        public bool TruncateJobPageUrl(string condition)
        {
            // The condition filters content rows, and their PageUrl values pick the address rows
            // to delete by exact Url text.
            return Run("DELETE FROM " + Q(PageUrl) + " WHERE Url IN (SELECT PageUrl FROM " + Q(Content) + Where(condition) + ")");
        }

        public int DeleteRecords(string condition)
        {
            // Returns the raw ExeSql count, negative on failure, and leaves Error as it was.
            return db.ExeSql("DELETE FROM " + Q(Content) + Where(condition));
        }

        public bool TruncateJobData()
        {
            return Run("DELETE FROM " + Q(Content));
        }

        public bool DropTables()
        {
            // The non-short-circuit & runs all three drops even when one fails; Error then holds
            // only the last drop's error.
            return Run("DROP TABLE " + Q(Content)) & Run("DROP TABLE " + Q(PageUrl)) & Run("DROP TABLE " + Q(Files));
        }

        /// <summary>
        /// Adds the columns of colList (text) and drops those of delColList.
        /// </summary>
        public bool AlterJobTable(List<string> colList, List<string> delColList)
        {
            // Adds run before drops, and new columns get the dialect's long-text type; a failure
            // stops at that column and keeps the earlier changes.
            foreach (string column in colList ?? new List<string>())
            {
                if (!Run("ALTER TABLE " + Q(Content) + " ADD " + Q(column) + " " + Text))
                {
                    return false;
                }
            }
            foreach (string column in delColList ?? new List<string>())
            {
                if (!Run("ALTER TABLE " + Q(Content) + " DROP COLUMN " + Q(column)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the selected columns of the records (only those in the result set when filtering)
        /// into another content table.
        /// </summary>
        public bool CopyRecords(string selectField, string target, bool isFilter)
        {
            // target goes in unquoted, so the caller passes a full table reference, such as
            // Access's [Content] IN 'file'; selectField names the same columns on both sides.
            return Run("INSERT INTO " + target + " (" + selectField + ") SELECT " + selectField + " FROM " + Q(Content) + (isFilter ? " WHERE IsNewRecord=1" : ""));
        }

        /// <summary>
        /// Marks the records of the id list published, or deletes them.
        /// </summary>
        public bool SignContent(string ids, bool isDelete)
        {
            // ids is a comma-separated id list inserted as is, e.g. "3,7,9"; publishing sets 已发 to
            // 1, which CountPublished counts.
            return isDelete ? Run("DELETE FROM " + Q(Content) + " WHERE ID IN (" + ids + ")") : Run("UPDATE " + Q(Content) + " SET " + Q("已发") + "=1 WHERE ID IN (" + ids + ")");
        }

        private string ResultSet(bool isSelectSelected)
        {
            // The base filter of the result set: rows with IsNewRecord=1, and optionally only
            // those that are also queued; callers add further conditions through And.
            return " WHERE IsNewRecord=1" + (isSelectSelected ? " AND IsSelected=1" : "");
        }

        public List<string> GetIds(string condition, bool isSelectSelected)
        {
            List<string> ids = new List<string>();
            // No ORDER BY is applied, so the ids come back in whatever order the database returns
            // them.
            foreach (DataRow row in db.GetDataTable("SELECT ID FROM " + Q(Content) + ResultSet(isSelectSelected) + And(condition)).Rows)
            {
                ids.Add(row[0].ToString());
            }
            return ids;
        }

        public int CountIds(string condition, bool isSelectSelected)
        {
            return Count("SELECT COUNT(*) FROM " + Q(Content) + ResultSet(isSelectSelected) + And(condition));
        }

        /// <summary>
        /// Sets the record's fields (column to value); the number of rows changed, or the error.
        /// </summary>
        public string UpdateRecord(string id, Dictionary<string, string> record)
        {
            List<string> sets = new List<string>();
            List<object> values = new List<object>();
            foreach (KeyValuePair<string, string> field in record)
            {
                // Field values take markers 0 to n-1 and the id takes marker n, e.g. two fields
                // give SET [a]=Marker(0),[b]=Marker(1) WHERE ID=Marker(2).
                sets.Add(Q(field.Key) + "=" + db.Marker(values.Count));
                values.Add(field.Value);
            }
            values.Add(id);
            int count = db.ExeSql("UPDATE " + Q(Content) + " SET " + string.Join(",", sets.ToArray()) + " WHERE ID=" + db.Marker(values.Count - 1), values.ToArray());
            Error = db.Error;
            // A count as text means success and any other text is the error, so callers tell them
            // apart by parsing.
            return count < 0 ? Error : count.ToString();
        }

        public bool UpdateField(string condition, string field, string value)
        {
            // An empty condition sets the field on every content row.
            return Run("UPDATE " + Q(Content) + " SET " + Q(field) + "=" + db.Marker(0) + Where(condition), value);
        }

        /// <summary>
        /// Deletes the records of the id list whose flag column holds the value.
        /// </summary>
        public int DeleteBoolRecord(string column, bool value, string ids)
        {
            // The flag is bound as 1 or 0, matching INT flag columns such as IsSelected.
            return db.ExeSql("DELETE FROM " + Q(Content) + " WHERE ID IN (" + ids + ") AND " + Q(column) + "=" + db.Marker(0), value ? 1 : 0);
        }

        public int DeleteByField(string condition, string column, string value)
        {
            // The column match comes first, so the extra condition is joined with AND.
            return db.ExeSql("DELETE FROM " + Q(Content) + " WHERE " + Q(column) + "=" + db.Marker(0) + And(condition), value);
        }

        public int CountAll()
        {
            return Count("SELECT COUNT(*) FROM " + Q(Content));
        }

        public int CountPublished(int status)
        {
            // status is compared with 已发, so 1 counts published records and 0 counts unpublished
            // ones.
            return Count("SELECT COUNT(*) FROM " + Q(Content) + " WHERE " + Q("已发") + "=" + db.Marker(0), status);
        }

        /// <summary>
        /// One page of the result set, pages counted from 1; a page past the last gives the last.
        /// </summary>
        public DataTable MakePage(int pageSize, int currentPage, int totalPageCount, string filter, string condition, string orderField, bool isSelectQueued, string selectField)
        {
            // The page is clamped: totalPageCount 5 with currentPage 9 gives page 5, currentPage 0
            // gives page 1, and a totalPageCount of 0 counts as 1. With pageSize 20, page 3 skips
            // 40 rows.
            int page = Math.Max(1, Math.Min(currentPage, Math.Max(totalPageCount, 1)));
            int skip = (page - 1) * pageSize;
            string fields = string.IsNullOrEmpty(selectField) ? "*" : selectField;
            // An empty orderField orders by ID, so the same rows fall on the same page on every
            // call.
            string order = " ORDER BY " + (string.IsNullOrEmpty(orderField) ? "ID" : orderField);
            string from = " FROM " + Q(Content) + ResultSet(isSelectQueued) + And(filter) + And(condition);
            switch (dialect)
            {
                case Dialect.Access:
                    // Access SQL has no OFFSET, so this takes the first skip+pageSize rows and
                    // removes the first skip rows in memory. For example, page 3 of size 20
                    // fetches 60 rows and drops 40.
                    DataTable table = db.GetDataTable("SELECT TOP " + (skip + pageSize) + " " + fields + from + order);
                    for (int i = 0; i < skip && table.Rows.Count > 0; i++)
                    {
                        table.Rows.RemoveAt(0);
                    }
                    return table;
                case Dialect.SqlServer:
                    // OFFSET ... FETCH requires an ORDER BY, which is always present here.
                    return db.GetDataTable("SELECT " + fields + from + order + " OFFSET " + skip + " ROWS FETCH NEXT " + pageSize + " ROWS ONLY");
                default:
                    return db.GetDataTable("SELECT " + fields + from + order + " LIMIT " + pageSize + " OFFSET " + skip);
            }
        }

        /// <summary>
        /// Adds a record of the given fields (column to value); its id, or "" when it fails.
        /// </summary>
        public string AddRecord(Dictionary<string, string> fields)
        {
            List<string> columns = new List<string>();
            List<object> values = new List<object>();
            foreach (KeyValuePair<string, string> field in fields)
            {
                columns.Add(Q(field.Key));
                values.Add(field.Value);
            }
            // The new id is read back as MAX(ID), which is the inserted row when no other insert
            // runs in between.
            return Run(Insert(Content, columns), values.ToArray()) ? LastId(Content) : "";
        }

        private string LastId(string table)
        {
            return db.GetDataTable("SELECT MAX(ID) FROM " + Q(table)).Rows[0][0].ToString();
        }

        public int AddDownloadFile(string keyword, string thumb, string poster, string groupName, string recommand, string filePath, string relation)
        {
            List<string> columns = new List<string> { "Keyword", "Thumb", "Poster", "GroupName", "Recommand", "FilePath", "Relation", "Result" };
            // Result starts empty, UpdateFile sets it, and CountFilesDone counts rows where it is
            // OK; the return value is the new id, or 0 on failure.
            return Run(Insert(Files, columns), keyword, thumb, poster, groupName, recommand, filePath, relation, "") ? int.Parse(LastId(Files)) : 0;
        }

        public DataTable GetFiles(string condition)
        {
            return db.GetDataTable("SELECT * FROM " + Q(Files) + Where(condition));
        }

        public int CountFilesDone(string condition)
        {
            return Count("SELECT COUNT(*) FROM " + Q(Files) + " WHERE Result='OK'" + And(condition));
        }

        public bool UpdateFile(string condition, string result)
        {
            return Run("UPDATE " + Q(Files) + " SET Result=" + db.Marker(0) + Where(condition), result);
        }

        /// <summary>
        /// Deletes the downloaded files of the id list, from disk and from the table.
        /// </summary>
        public void DeleteFiles(string ids, string baseDir)
        {
            // The disk files are deleted first, using the rows that hold their paths, and the rows
            // are removed afterwards.
            DeleteLocalFiles(GetFiles("ID IN (" + ids + ")"), baseDir);
            Run("DELETE FROM " + Q(Files) + " WHERE ID IN (" + ids + ")");
        }

        public void DeleteLocalFiles(DataTable files, string baseDir)
        {
            foreach (DataRow row in files.Rows)
            {
                // A null baseDir counts as empty; as with Path.Combine, an absolute FilePath
                // overrides baseDir. Files that are not on disk are skipped.
                string file = Path.Combine(baseDir ?? "", row["FilePath"].ToString());
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
        }

        public DataTable LoadByIds(string ids, bool isSelectSelected)
        {
            // Unlike ResultSet, this does not require IsNewRecord=1, so hidden records are
            // returned too.
            return db.GetDataTable("SELECT * FROM " + Q(Content) + " WHERE ID IN (" + ids + ")" + (isSelectSelected ? " AND IsSelected=1" : ""));
        }
    }
}
