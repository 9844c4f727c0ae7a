using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using AppConfig;

namespace LorlaLor.Table
{
    /// <summary>
    /// An extension's catalogue record, one AppInfo row of config.db3 a version. VerDllName names
    /// the extension's folder and library (Extensions\VerDllName\VerDllName.dll). OnlineVersion
    /// above 0 makes the extension active; DevVersion above 0 makes it the current app.
    /// </summary>
    public class AppInfo
    {
        public string VerDllName = "";
        public string AppName = "";
        public string AppVersion = "";
        public string AppCode = "";
        public string Description = "";
        public string FileName = "";
        public string Thumb = "";
        public int OnlineVersion;
        public int DevVersion;
        public AppItemOperateType OperateType = AppItemOperateType.None;

        /// <summary>
        /// Every catalogue record, by VerDllName.
        /// </summary>
        public static Dictionary<string, AppInfo> GetDbExtDic()
        {
            Dictionary<string, AppInfo> records = new Dictionary<string, AppInfo>();
            foreach (DataRow row in Globals.DbOperator.GetDataTable("select * from AppInfo").Rows)
            {
                AppInfo info = new AppInfo();
                info.VerDllName = row["VerDllName"].ToString();
                info.AppName = row["AppName"].ToString();
                info.AppVersion = row["AppVersion"].ToString();
                info.AppCode = row["AppCode"].ToString();
                info.Description = row["Description"].ToString();
                info.FileName = row["FileName"].ToString();
                info.Thumb = row["Thumb"].ToString();
                info.OnlineVersion = Convert.ToInt32(row["OnlineVersion"]);
                info.DevVersion = Convert.ToInt32(row["DevVersion"]);
                records[info.VerDllName] = info;
            }
            return records;
        }

        /// <summary>
        /// The highest version of each app (by AppCode) in the catalogue, and each folder of
        /// Extensions\ holding its library that has no record (one copied there by hand), by
        /// VerDllName.
        /// </summary>
        public static Dictionary<string, AppInfo> GetMayVerDicFromDbExtDic()
        {
            Dictionary<string, AppInfo> newest = new Dictionary<string, AppInfo>();
            Dictionary<string, AppInfo> records = GetDbExtDic();
            foreach (AppInfo info in records.Values)
            {
                AppInfo other;
                if (!newest.TryGetValue(info.AppCode, out other) || Later(info.AppVersion, other.AppVersion))
                {
                    newest[info.AppCode] = info;
                }
            }
            Dictionary<string, AppInfo> result = new Dictionary<string, AppInfo>();
            foreach (AppInfo info in newest.Values)
            {
                result.Add(info.VerDllName, info);
            }
            foreach (string folder in Directory.GetDirectories(Paths.LsPubVarExtDllDir))
            {
                string name = Path.GetFileName(folder);
                if (!records.ContainsKey(name) && File.Exists(Path.Combine(folder, name + ".dll")))
                {
                    AppInfo info = new AppInfo();
                    info.VerDllName = name;
                    result.Add(name, info);
                }
            }
            return result;
        }

        private static bool Later(string version, string than)
        {
            Version a, b;
            if (Version.TryParse(version, out a) && Version.TryParse(than, out b))
            {
                return a > b;
            }
            return string.CompareOrdinal(version, than) > 0;
        }

        /// <summary>
        /// Takes the current-app mark (DevVersion) from every record; with active, the record
        /// named verDllName gets it and is made active (both versions 1).
        /// </summary>
        public static void RemoveExtActiveState(string verDllName, bool active)
        {
            Globals.DbOperator.ExeSql("update AppInfo set DevVersion=0");
            if (active)
            {
                Globals.DbOperator.ExeSql("update AppInfo set DevVersion=1, OnlineVersion=1 where VerDllName=@p0", verDllName);
            }
        }
    }
}
