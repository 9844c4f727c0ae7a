/*
 * Reads and updates rows of the Cron table through Globals.DbOperator, building SQL text by
 * concatenation. Every name goes through Lv.Text.accessAddSlash before it is placed inside quotes.
 * Both readers sort by CronOrder. Updates and deletes select rows by CronName, except rename,
 * which selects by numeric CronId. Enable is stored as 1 or 0, and only the text "1" reads back as
 * true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using AppConfig;

namespace AppManagement
{
    /// <summary>
    /// 爬虫队列
    /// </summary>
    public class CronRepository
    {
        #region 公共
        /// <summary>
        /// 所有爬虫
        /// </summary>
        public static List<KeyValuePair<string, string>> GetCronList()
        {
            List<KeyValuePair<string, string>> sitelist = new List<KeyValuePair<string, string>>();

            DataTable dt = Globals.DbOperator.GetDataTable("Select * from Cron order by CronOrder asc");

            for (int i = 0; i < dt.Rows.Count; i++)
                sitelist.Add(new KeyValuePair<string, string>(dt.Rows[i]["CronId"].ToString(), dt.Rows[i]["CronName"].ToString()));

            return sitelist;
        }

        public static Dictionary<string, bool> GetCronEnabledMap()
        {
            Dictionary<string, bool> sitelist = new Dictionary<string, bool>();

            DataTable dt = Globals.DbOperator.GetDataTable("Select * from Cron order by CronOrder asc");

            // Dictionary.Add throws ArgumentException if two rows share a CronName. A null Enable
            // value turns into an empty string and reads as false.
            for (int i = 0; i < dt.Rows.Count; i++)
                sitelist.Add(dt.Rows[i]["CronName"].ToString(), dt.Rows[i]["Enable"].ToString() == "1");

            return sitelist;
        }

        #endregion

        public static string RenameCron(string cronId, string name)
        {
            long id;
            // The result of TryParse is ignored, so non-numeric input leaves id at 0 and the
            // update targets CronId 0.
            long.TryParse(cronId, out id);
            string sql = "update Cron set [CronName]='" + Lv.Text.accessAddSlash(name) + "' where [CronId]=" + id;
            return Globals.DbOperator.ExeQuery(sql);
        }

        public static int DeleteCron(string name)
        {
            string sql = "delete from Cron where [CronName]='" + Lv.Text.accessAddSlash(name) + "';";
            return Globals.DbOperator.ExeSql(sql);
        }

        public static int InsertCron(string name, string no)
        {
            //添加一个爬虫
            string sql = "insert into Cron (CronName,CronOrder,ModifyOn,Enable) values('" + Lv.Text.accessAddSlash(name) + "'," + Globals.DbOperator.Marker(0) + ",'" + DateTime.Now.ToString("yyyyMMddHHmmss") + "',1);";
            // CronOrder appears in the SQL only as the Marker(0) placeholder, and no is passed to
            // ExeSqlIdentity along with it. ModifyOn is a 14-digit local timestamp, and new rows
            // start with Enable set to 1.
            return Globals.DbOperator.ExeSqlIdentity(sql, no);
        }

        public static string SetCronEnabled(string name, bool enable)
        {
            // Writes 1 or 0, the form that GetCronEnabledMap compares against "1".
            int enbl = enable ? 1 : 0;
            string sql = "update Cron set [Enable]=" + enbl + " where [CronName]='" + Lv.Text.accessAddSlash(name) + "';";
            return Globals.DbOperator.ExeQuery(sql);
        }
    }
}
