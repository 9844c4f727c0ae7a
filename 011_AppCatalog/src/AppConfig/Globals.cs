using System.Collections.Generic;
using System.Text.RegularExpressions;
using DorvaVik.Api;

namespace AppConfig
{
    /// <summary>
    /// The platform's shared state: the local config database and the current extension app.
    /// </summary>
    public class Globals
    {
        /// <summary>
        /// config.db3 in Paths.DataPath, opened by AppState.Bootstrap.Initialize.
        /// </summary>
        public static Lv.Database.SQLite DbOperator;

        /// <summary>
        /// The current extension app.
        /// </summary>
        public static IApp _atcIEApp;

        private static readonly Regex Label = new Regex(@"\[[^\[\]\r\n]+\]");

        /// <summary>
        /// The labels ([...]) in the text, each once, in order.
        /// </summary>
        public static List<string> AnalyzeLabels(string text)
        {
            List<string> labels = new List<string>();
            foreach (Match match in Label.Matches(text))
            {
                if (!labels.Contains(match.Value))
                {
                    labels.Add(match.Value);
                }
            }
            return labels;
        }

        /// <summary>
        /// The labels of an import module's SQL.
        /// </summary>
        public static List<string> GetLableKeyList(string sql)
        {
            return AnalyzeLabels(sql);
        }

        /// <summary>
        /// Removes the record labels ([db:name]) that the record has no value for, so an import
        /// stores no label text.
        /// </summary>
        public static string ReplaceExplain(Dictionary<string, string> dic, string sql)
        {
            return Regex.Replace(sql, @"\[db:[^\]]*\]", "");
        }
    }
}
