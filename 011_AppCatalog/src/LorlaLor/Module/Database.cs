/*
 * Writes one set of collected field values into a database by running the SQL statements of a
 * module file, one statement per table or per stored procedure. PrepareModule must run before
 * ImportData: it picks the DBOperator from the connection type, loads the module, splits its SQL
 * into one statement per line, and flags each table whose generated ID a later statement needs
 * through a [文章编号:table] placeholder. ImportData then either hands the work to a plugin, or fills
 * in the values and runs the statements in order, carrying identity IDs forward into later
 * statements. Progress is reported through MessageLogged, and the last error is kept in errStr.
 */
using System;
using System.Collections.Generic;
using DorvaVik.Api;
using LorlaLor.Table;
using Lv.Database;
using System.Data;
using Microsoft.VisualBasic;
using CloudModels;
using Remote;

namespace LorlaLor.Module
{
    /******************************************************
    * 功能：本类用于根据数据库模块将数据入库
    *******************************************************/
    public class Database
    {
        /// <summary>
        /// Connection settings read here: Type, LinkStr, DatabaseModule and Prefix.
        /// </summary>
        private LorlaLor.Table.Database _db;

        #region 事件
        public event CronStatusChangedHandler MessageLogged;
        /// <summary>
        /// Set by ImportData when the module names a plugin file, and not reset afterwards, so
        /// later calls keep using it.
        /// </summary>
        private IDatabase pluginDatabase = null;
        private string errStr = "";
        /// <summary>
        /// Filled by PrepareModule; for table modules, entry i is the statement for
        /// ModuleFile.Tables[i].
        /// </summary>
        private string[] Sqls = null;
        private DBOperator dbOperator = null;
        public DatabaseModulePackage ModuleFile = null;

        /// <summary>
        /// 过程改变处理函数
        /// </summary>
        /// <param name="str"></param>
        public void LogMessage(string str, bool ShowTime)
        {
            // Skips raising the event when nobody has subscribed.
            if (MessageLogged != null)
            {
                MessageLogged(str, ShowTime);
            }
        }
        /// <summary>
        /// One flag per table, in table order; true means a later statement needs this table's
        /// generated ID, so its insert must return that ID.
        /// </summary>
        List<bool> UpArticleRel = new List<bool>();

        /// <summary>
        /// 获取错误信息
        /// </summary>
        public string LastMessage
        {
            get { return errStr; }
            set { errStr = value; }
        }

        /// <summary>
        /// 数据库设置
        /// </summary>
        public LorlaLor.Table.Database DataSource
        {
            get { return _db; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_db"></param>
        public Database(LorlaLor.Table.Database _db)
        {
            this._db = _db;
        }
        #endregion

        #region 公有方法
        /// <summary>
        /// 判断模块文件是否正确
        /// </summary>
        /// <returns></returns>
        public bool PrepareModule()
        {
            //根据设置连接数据库
            if (_db.Type == "1")
            {
                // Type "1" selects MySQL and "3" selects Oracle; any other value falls back to
                // OleDB.
                dbOperator = new Lv.Database.MySql(_db.LinkStr);
            }
            else if (_db.Type == "3")
            {
                dbOperator = new Oracle(_db.LinkStr);  
            }
            else
            {
                dbOperator = new OleDB(_db.LinkStr);
            }

            //读取模块文件
            string ModuleDM = AppConfig.Paths.ModDir + _db.DatabaseModule + ".dbm";
            ModuleFile = new DatabaseModulePackage(ModuleDM);
            //判断模块文件是否有误
            if (!ModuleFile.ImportModule())
            {
                // The module path and the package's own error are both kept so the caller can show
                // which file failed.
                errStr = "模块文件有误：" + ModuleDM + ModuleFile.LastError;
                return false;
            }
            //获得sql语句。
            Sqls = ModuleFile.Sql.Replace("[Prefix]", _db.Prefix).Replace("\r", "").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

            // At this point Sqls holds the module SQL with [Prefix] replaced and one statement per
            // non-empty line. A table module needs exactly one statement per table; procedure
            // modules skip this check.
            if (Sqls.Length != ModuleFile.Tables.Count && !ModuleFile.IsProcedure)
            {
                errStr = "Sql语句有误，请检查";
                return false;
            }
            
            // Seeds one false per table so the loop below can assign by index.
            foreach (var Column in ModuleFile.Tables)
            {
                UpArticleRel.Add(false);
            }
            // Example: with Tables [article, tag], if Sqls[1] contains "[文章编号:article]"
            // (case-insensitive), UpArticleRel[0] becomes true. Only statements after table i are
            // searched.
            for (int i = 0; i < ModuleFile.Tables.Count; i++)
            {
                bool IsUpRel = false;
                for (int j = i + 1; j < ModuleFile.Tables.Count; j++)
                {
                    if (Sqls[j].ToLower().IndexOf(("[文章编号:" + ModuleFile.Tables[i] + "]").ToLower()) > -1)
                    {
                        IsUpRel = true;
                    }
                }
                UpArticleRel[i] = IsUpRel;
            }
            return true;
        }

        /// <summary>
        /// 根据模块设置导入到数据库
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public bool ImportData(Dictionary<string, string> dic)
        {
            // Cleared so an earlier failure is not reported for this call.
            errStr = "";
            try
            {
                if (!string.IsNullOrEmpty(ModuleFile.PluginFile))
                    pluginDatabase = RemoteDatabases.CreateDB(AppConfig.Paths.DLLDir + ModuleFile.PluginFile);
                if (pluginDatabase != null)
                {
                    // The plugin takes over the whole import: it gets the connection string, the
                    // prefix and the raw module SQL, whose [Prefix] is not yet replaced, and the
                    // built-in steps below are skipped.
                    pluginDatabase.ConnectStr = dbOperator.Connection.ConnectionString;
                    pluginDatabase.DatabasePrefix = _db.Prefix;
                    pluginDatabase.DatabaseType = ModuleFile.DatabaseType;
                    pluginDatabase.ModuleData = ModuleFile.Sql;
                    return pluginDatabase.Import(dic, ref errStr);
                }
                dbOperator.Open(); //打开数据库
                // Stops early if Open did not leave the connection open.
                if (dbOperator.Connection.State != ConnectionState.Open)
                {
                    errStr = "连接到数据库的链接未能打开，请先测试或检查！";
                    return false; //如果连接没有打开就退出
                }

                #region 处理之前的替换

                // Substitutes the values into each statement, dropping statements that become
                // empty and exact duplicates.
                List<string> list = new List<string>();
                for (int i = 0; i < Sqls.Length; i++)
                {
                    string sql = ReplaceDicValue(Sqls[i], dic);
                    if (!string.IsNullOrEmpty(sql) && !list.Contains(sql))
                    {
                        list.Add(sql);
                    }
                }

                #endregion

                int length = list.Count;
                // Dropping statements can break the one-statement-per-table pairing; table modules
                // are rejected if that happened.
                if (!ModuleFile.IsProcedure && length != ModuleFile.Tables.Count)
                {
                        errStr = "您所使用的入库模块存在问题无法\r\n使用,请使用模块编辑器重新进行编辑";
                    dbOperator.Close();
                    return false;
                }

                if (length > 0)
                {
                    // Maps a statement's index to the identity ID its insert returned, for later
                    // [文章编号:] placeholders.
                    Dictionary<int, int> dicid = new Dictionary<int, int>();
                    for (int i = 0; i < length; i++)
                    {
                        string str = list[i];
                        string result = "";

                        // Oracle procedure calls become an anonymous PL/SQL block: the first
                        // "exec" is replaced by "begin" and "end;" is appended. Example: "exec
                        // p(1)" becomes "begin p(1); end;".
                        if (ModuleFile.IsProcedure && ModuleFile.DatabaseType == DatabaseType.Oracle)
                        {
                            str = Strings.Replace(str, "exec", "begin", 1, 1);
                            if (str.EndsWith(";"))
                                str = str + " end;";
                            else
                                str = str + "; end;";
                            LogMessage(str + "\r\n", true);
                            dbOperator.BeginTrans();
                            result = dbOperator.ExeQuery(str);
                            dbOperator.CommitTrans();
                        }
                        else
                        {
                            // Kept to detect whether any ID placeholder was actually replaced.
                            string oldstr = str;
                            #region 替换关联
                            if (str.IndexOf("[文章编号:") > -1)
                            {
                                // Walks back over earlier tables and replaces each matching
                                // placeholder, compared case-insensitively, with the ID stored for
                                // that table.
                                for (int z = i - 1; z > -1; z--)
                                {
                                    string relsql = "[文章编号:" + ModuleFile.Tables[z] + "]";
                                    if (str.ToLower().IndexOf(relsql.ToLower()) > -1 && dicid.ContainsKey(z))
                                    {
                                        str = Strings.Replace(str, relsql, dicid[z].ToString(), 1, str.Length, CompareMethod.Text);
                                    }
                                }
                                // A placeholder was present but nothing was replaced, meaning the
                                // referenced table's ID was not obtained, so the statement cannot
                                // run correctly.
                                if (oldstr == str)
                                {
                                    LogMessage("没有正确获取表的自增ID号(执行的语句:" + str + ")  ", false);
                                    errStr = "没有正确获取表的自增ID号(执行的语句:" + str + ")  ";
                                    dbOperator.Close();
                                    return false;
                                }
                            }
                            #endregion
                            LogMessage(str + "\r\n", true);
                            int ID = 0; 
                            string reusltstr = "";
                            // Flagged statements use ExeSqlIdentity to return the new row ID; the
                            // others use ExeQuery. Each statement commits in its own transaction,
                            // so earlier statements stay committed if a later one fails.
                            if (UpArticleRel.Count > 0 && UpArticleRel[i])
                            {
                                dbOperator.BeginTrans();
                                ID = dbOperator.ExeSqlIdentity(str);
                                dbOperator.CommitTrans();
                            }
                            else
                            {
                                dbOperator.BeginTrans();
                                reusltstr = dbOperator.ExeQuery(str);
                                dbOperator.CommitTrans();
                            }
                            // Counts as success when an identity ID above zero came back or
                            // ExeQuery returned null. If ExeSqlIdentity returns 0, reusltstr stays
                            // "" and the statement is treated as failed.
                            if (ID > 0 || reusltstr == null)
                            {
                                if (ID > 0 && !dicid.ContainsKey(i))
                                {
                                    dicid.Add(i, ID);
                                }
                                result = null;
                            }
                            else
                            {
                                // A non-null result marks failure; the text returned by ExeQuery
                                // is kept only when dbOperator reports no error.
                                result = dbOperator.Error == "" ? reusltstr : "";
                            }
                        }
                        // Null result means the statement succeeded.
                        if (result == null)
                        {
                            if (ModuleFile.IsProcedure)
                                LogMessage("存储过程" + (i + 1) + "执行成功！\r\n", false);
                            else
                                LogMessage("导入表" + (i + 1) + "(" + ModuleFile.Tables[i] + ")成功！\r\n", false);
                        }
                        else
                        {
                            if (ModuleFile.IsProcedure)
                            {
                                LogMessage("存储过程" + (i + 1) + "执行失败：" + dbOperator.Error + "\r\n" + result
                                              + "。语句：" + str, false);
                                errStr = "存储过程" + (i + 1) + "执行失败：" + dbOperator.Error + result +
                                         "。语句：" + str;
                            }
                            else
                            {
                                LogMessage("导入表" + (i + 1) + "(" + ModuleFile.Tables[i] + ")失败：" + dbOperator.Error + result
                                              + "。语句：" + str, false);
                                errStr = "导入表" + (i + 1) + "(" + ModuleFile.Tables[i] + ")失败：" + dbOperator.Error + result +
                                         "。语句：" + str;
                            }
                            // Stops at the first failed statement, after closing the connection.
                            dbOperator.Close();
                            return false;
                        }
                    }
                    dbOperator.Close();
                    return true;
                }
                // Reached when every statement became empty after substitution, which only a
                // procedure module can pass the count check with.
                dbOperator.Close();
                errStr = "sql语句为空！";
                return false;
            }
            catch(Exception err)
            {
                // Errors thrown by the steps above are caught here, including an unsupported type
                // raised by Addslash; the transaction is rolled back and the connection closed
                // before returning false.
                errStr = err.Message + err.TargetSite;
                if (dbOperator != null)
                {
                    dbOperator.RollbackTrans();
                    dbOperator.Close();
                }
                return false;
            }
        }
        #endregion
        #region 私有方法

        /// <summary>
        /// Replaces every [db:key] with the escaped value of that key, then [采集页网址] and [PageUrl]
        /// with the escaped "PageUrl" value if present, and finally applies the global
        /// ReplaceExplain rules. Example: dic {"title": "x"} turns "[db:title]" into Addslash("x").
        /// </summary>
        private string ReplaceDicValue(string str , Dictionary<string,string> dic)
        {
            foreach (KeyValuePair<string,string> kv in dic)
            {
                str = str.Replace(string.Format("[{0}:{1}]", "db", kv.Key), Addslash (kv.Value));
            }
            //先替换采集网址
            if (str.Contains("[采集页网址]") && dic.ContainsKey("PageUrl"))
            {
                str = str.Replace("[采集页网址]", Addslash (dic["PageUrl"]));
            }
            
            if (str.Contains("[PageUrl]") && dic.ContainsKey("PageUrl"))
            {
                str = str.Replace("[PageUrl]", Addslash(dic["PageUrl"]));
            }
            str = AppConfig.Globals.ReplaceExplain(dic, str);
            return str;
        }

        private string Addslash(string s)
        {
            // Type is parsed as an integer and cast to DatabaseType, so a non-numeric Type throws
            // here, and a value without a matching case throws the exception below.
            DatabaseType dbtType = (DatabaseType)int.Parse(_db.Type);
            switch (dbtType)
            {
                default:
                    throw new Exception("不支持的数据库类型");
                case DatabaseType.Oledb:
                    // Escaping is chosen to match the engine that runs the statement; SQL Server
                    // and Oracle share one escaping routine.
                    return Lv.Database.Static.AccessAddSlash(s);
                case DatabaseType.MySql:
                    return Lv.Database.Static.MysqlAddSlash(s);
                case DatabaseType.Sqlserver:
                case DatabaseType.Oracle:
                    return Lv.Database.Static.SqlserverAddSlash(s);
                case DatabaseType.Sqlite:
                    return Lv.Database.Static.SqliteAddSlash(s);
            }
        }
        #endregion
    }
}
