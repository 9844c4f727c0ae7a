/*
 * Packs a database module (an SQL script with its description, database type, procedure flag,
 * table list, label list and optional plugin DLL) into a zip file, and reads it back. ExportModule
 * calls Serialize, which normalizes label tags in the SQL, writes the fields as XML elements and
 * encrypts the XML. ExportModule stores the result as module.xml and adds the plugin DLL from
 * AppConfig.Paths.PersonAppPath if it exists. ImportModule opens the zip named by FilePath,
 * extracts the XML to a temporary file and DLLs under PersonAppPath, then lets Deserialize load
 * the fields. ParseModuleFile instead fills the fields from the encrypted file at FilePath.
 * Failures are recorded in LastError and reported as false rather than thrown; Serialize rethrows
 * into ExportModule's own catch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace CloudModels
{
    /// <summary>
    /// 创建模块
    /// </summary>
    public class DatabaseModulePackage
    {
        /// <summary>
        /// Path of the zip package read by ImportModule, and also of the encrypted file read by
        /// ParseModuleFile; ExportModule ignores it and takes its own target name.
        /// </summary>
        public string FilePath
        {
            get
            {
                return mFileName;
            }
            set
            {
                mFileName = value;
            }
        }

        /// <summary>
        /// Label keys found in the SQL. Deserialize fills it from Labels elements, and Serialize
        /// replaces it with the keys it finds in the normalized SQL, so exporting changes this
        /// list.
        /// </summary>
        public List<string> Labels
        {
            get
            {
                return mCompareStrList;
            }
            set
            {
                mCompareStrList = value;
            }
        }
        private List<string> mCompareStrList = new List<string>();

        private string mFileName;
        public DatabaseModulePackage()
        {

        }

        public DatabaseModulePackage(string FilePath)
        {
            mFileName = FilePath;
        }

        /// <summary>
        /// 导入模块
        /// </summary>
        /// <returns></returns>
        public bool ImportModule()
        {
            // Imports without rewriting label tags in the SQL for the configured web language.
            return ImportModule(false);
        }


        /// <summary>
        /// IncludeModuleDll is passed through to Deserialize, where it only decides whether label
        /// tags in the SQL are rewritten for the configured web language; DLL entries are extracted
        /// either way. Returns false with LastError set when the file is missing, is not a zip, has
        /// no XML entry or cannot be read.
        /// </summary>
        public bool ImportModule(bool IncludeModuleDll)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.mFileName) && File.Exists(this.mFileName))
                {
                    if (Lv.IO.IsZipFile(this.mFileName))
                    {
                        // A random name in BinDirectory keeps the extracted XML apart from other
                        // files; it is deleted after reading.
                        string ModuleFile = AppConfig.Paths.BinDirectory + Lv.Text.RadomFileNameWithoutExt() + ".xml";

                        Lv.ZipStorer zip = Lv.ZipStorer.Open(this.mFileName, FileAccess.Read);
                        try
                        {
                            List<Lv.ZipStorer.ZipFileEntry> dirs = zip.ReadCentralDir();

                            foreach (Lv.ZipStorer.ZipFileEntry entry in dirs)
                            {
                                // Extensions are compared case-insensitively through ToLower;
                                // entries that are neither .xml nor .dll are ignored.
                                if (entry.FilenameInZip.ToLower().EndsWith(".xml"))
                                {
                                    zip.ExtractFile(entry, ModuleFile);
                                }
                                else if (entry.FilenameInZip.ToLower().EndsWith(".dll"))
                                {
                                    // Entry names are appended to PersonAppPath, so a name with
                                    // '..' segments or a rooted path would resolve outside that
                                    // folder; IsInsideFolder rejects such names and the entry is
                                    // skipped.
                                    string DllPath = AppConfig.Paths.PersonAppPath + entry.FilenameInZip;
                                    if (!IsInsideFolder(AppConfig.Paths.PersonAppPath, DllPath))
                                    {
                                        continue;
                                    }
                                    // An existing DLL of the same name is kept, not overwritten,
                                    // but PluginFile is still set to it.
                                    if (!File.Exists(DllPath))
                                    {
                                        zip.ExtractFile(entry, DllPath);
                                    }
                                    // Set for every accepted DLL entry, so with several DLLs the
                                    // last one in the central directory wins.
                                    this.PluginFile = entry.FilenameInZip;
                                }
                            }
                        }
                        finally
                        {
                            zip.Close();
                        }

                        // Deserialize records its failures in LastError instead of throwing, and
                        // tells whether the module was read.
                        if (File.Exists(ModuleFile))
                        {
                            bool read = Deserialize(ModuleFile, IncludeModuleDll);
                            try
                            {
                                // A failed delete is ignored; the result of the read is still
                                // returned.
                                File.Delete(ModuleFile);
                            }
                            catch { }

                            return read;
                        }
                        else
                        {
                            // The archive had no .xml entry, so there is nothing to deserialize.
                            mErrorString = "Extract databaseModule Faild!";
                            return false;
                        }
                    }
                    else
                    {
                        mErrorString = "Error databaseModule File!";
                        return false;
                    }
                }
                else
                {
                    mErrorString = "没有找到入库模块";
                    return false;
                }
            }
            catch (Exception ex)
            {
                mErrorString = ex.Message + ex.StackTrace;
                return false;
            }
        }

        /// <summary>
        /// Resolves both paths to full form and checks that the file path starts with the base,
        /// ignoring case. The base first gets a trailing separator, so for base C:\Apps (compared
        /// as C:\Apps\) a sibling such as C:\Apps2\x.dll does not pass. An empty base means the
        /// current directory.
        /// </summary>
        private static bool IsInsideFolder(string BaseFolder, string FilePath)
        {
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(BaseFolder) ? "." : BaseFolder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()) && !baseFull.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                baseFull += Path.DirectorySeparatorChar;
            }
            string fileFull = Path.GetFullPath(FilePath);
            return fileFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 导出模块
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public bool ExportModule(string FileName)
        {
            try
            {
                if (!string.IsNullOrEmpty(FileName))
                {
                    string ModuleFile = AppConfig.Paths.BinDirectory + Lv.Text.RadomFileNameWithoutExt() + ".xml";

                    // Serialize runs before the zip is created; if it throws, the outer catch sets
                    // LastError, returns false, and no archive is written.
                    string Content = Serialize();

                    Lv.ZipStorer zip = Lv.ZipStorer.Create(FileName, "");
                    // Entry names in the archive are stored as UTF-8.
                    zip.EncodeUTF8 = true;
                    try
                    {
                        // The module is always stored as module.xml, which ImportModule finds by
                        // its .xml extension.
                        zip.AddStream(Lv.ZipStorer.Compression.Deflate, "module.xml", new MemoryStream(Encoding.UTF8.GetBytes(Content)), DateTime.Now, "");


                        // The DLL is stored uncompressed under its relative name, the same name
                        // ImportModule later appends to PersonAppPath; if the file is gone, the
                        // package is written without it.
                        if ((!string.IsNullOrEmpty(PluginFile)) && File.Exists(AppConfig.Paths.PersonAppPath + PluginFile))
                        {
                            zip.AddFile(Lv.ZipStorer.Compression.Store, AppConfig.Paths.PersonAppPath + PluginFile, PluginFile, "");
                        }
                    }
                    finally
                    {
                        zip.Close();
                    }

                    try
                    {
                        File.Delete(ModuleFile);
                    }
                    catch { }

                    // True once the archive is closed; an empty FileName returns false without
                    // setting LastError.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                mErrorString = ex.Message + ex.StackTrace;
                return false;
            }
        }


        public string Sql
        {
            get
            {
                return mSql;
            }
            set
            {
                mSql = value;
            }
        }
        private string mSql;

        public string Description
        {
            get
            {
                return mDescription;
            }
            set
            {
                mDescription = value;
            }
        }

        private string mDescription;



        /// <summary>
        /// Written to XML as its integer value; Enum.Parse on import accepts that numeric string.
        /// </summary>
        public DorvaVik.Api.DatabaseType DatabaseType
        {
            get
            {
                return mType;
            }
            set
            {
                mType = value;
            }
        }
        private DorvaVik.Api.DatabaseType mType;



        public bool IsProcedure
        {
            get
            {
                return mIsProcedure;
            }
            set
            {
                mIsProcedure = value;
            }
        }
        private bool mIsProcedure = false;


        /// <summary>
        /// Path of the plugin DLL relative to AppConfig.Paths.PersonAppPath; null or empty means
        /// the package carries no DLL.
        /// </summary>
        public string PluginFile
        {
            get
            {
                return mPluginFile;
            }
            set
            {
                mPluginFile = value;
            }
        }

        private string mPluginFile;


        /// <summary>
        /// 模块中包含的表
        /// </summary>
        public List<string> Tables
        {
            get
            {
                return mTables;
            }
            set
            {
                mTables = value;
            }
        }
        private List<string> mTables = new List<string>();


        /// <summary>
        /// Message plus stack trace of the latest failure, or a fixed message. It is not cleared on
        /// success, so it only means something after a call has returned false.
        /// </summary>
        public string LastError
        {
            get
            {
                return mErrorString;
            }
        }
        private string mErrorString = "";

        /// <summary>
        /// 循环依次替换Sql中的标签，并生成模块内容
        /// </summary>
        /// <returns></returns>
        private string Serialize()
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = Lv.Xml.CreateXmlDocument();
                System.Xml.XmlElement xmlDocElement = xmlDoc.DocumentElement;

                string mSqlStr = mSql;


                // Each label has three forms at the same index in LableKeyList, LableValueList and
                // LableValueList2. Both the key form and the second value form are turned into the
                // LableValueList form; for example, with key [K], value [V] and value2 [V2],
                // "select [K],[V2]" becomes "select [V],[V]". The loop reads LableValueList.Count
                // entries from all three lists, so the other two must be at least as long.
                for (int lcv = 0; lcv < AppConfig.TagSettings.LableValueList.Count; lcv++)
                {
                    mSqlStr = mSqlStr.Replace(AppConfig.TagSettings.LableKeyList[lcv], AppConfig.TagSettings.LableValueList[lcv]);

                    mSqlStr = mSqlStr.Replace(AppConfig.TagSettings.LableValueList2[lcv], AppConfig.TagSettings.LableValueList[lcv]);
                }

                System.Xml.XmlElement newxmlDoc;

                newxmlDoc = xmlDoc.CreateElement("Sql");
                newxmlDoc.InnerText = mSqlStr;
                xmlDocElement.AppendChild(newxmlDoc);

                newxmlDoc = xmlDoc.CreateElement("Description");
                newxmlDoc.InnerText = mDescription;
                xmlDocElement.AppendChild(newxmlDoc);


                newxmlDoc = xmlDoc.CreateElement("DatabaseType");
                newxmlDoc.InnerText = ((int)mType).ToString();
                xmlDocElement.AppendChild(newxmlDoc);


                newxmlDoc = xmlDoc.CreateElement("IsProcedure");
                // bool.ToString gives True or False, which Convert.ToBoolean in Deserialize reads
                // back.
                newxmlDoc.InnerText = mIsProcedure.ToString();
                xmlDocElement.AppendChild(newxmlDoc);

                newxmlDoc = xmlDoc.CreateElement("PluginFile");
                newxmlDoc.InnerText = mPluginFile;
                xmlDocElement.AppendChild(newxmlDoc);

                // One repeated Tables element per table, and below one Labels element per label;
                // Deserialize collects them with SelectNodes in document order.
                for (int tablesLcv = 0; tablesLcv < mTables.Count; tablesLcv++)
                {
                    newxmlDoc = xmlDoc.CreateElement("Tables");
                    newxmlDoc.InnerText = mTables[tablesLcv];
                    xmlDocElement.AppendChild(newxmlDoc);
                }


                // Labels are recomputed from the normalized SQL and overwrite the Labels property,
                // instead of being exported from it.
                mCompareStrList = AppConfig.Globals.GetLableKeyList(mSqlStr);
                foreach (string mcsl in mCompareStrList)
                {
                    newxmlDoc = xmlDoc.CreateElement("Labels");
                    newxmlDoc.InnerText = mcsl;
                    xmlDocElement.AppendChild(newxmlDoc);
                }

                // Encrypted with a fixed key that Deserialize and GetLsContent also use for
                // decryption.
                return Lv.Crypt.EncryptString(xmlDoc.OuterXml, "CZK\u001F*\u0013TN");
            }
            catch (Exception ex)
            {
                mErrorString = ex.Message + ex.StackTrace;
                // Records the error, then rethrows so ExportModule's catch reports failure.
                throw ex;
            }
        }

        /// <summary>
        /// Loads the module fields from the extracted XML file and returns true, or false with
        /// LastError set on any failure.
        /// </summary>
        private bool Deserialize(string FilePath, bool IncludeModuleDll)
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

                string str = Lv.IO.ReadFile(FilePath, Encoding.UTF8);
                // Content that starts with an XML declaration is loaded as is; anything else is
                // decrypted first with the shared key, so plain and encrypted packages both load.
                if (!str.StartsWith("<?xml"))
                    str = Lv.Crypt.DecryptString(str, "CZK\u001F*\u0013TN");
                xmlDoc.LoadXml(str);

                System.Xml.XmlElement xmlDocElement = xmlDoc.DocumentElement;

                // A missing element makes SelectSingleNode return null and throws. The exception
                // is caught below and the read fails; fields assigned before that point keep their
                // new values.
                this.mSql = xmlDocElement.SelectSingleNode("Sql").InnerText;

                // Undoes Serialize's normalization. The LableValueList form becomes the
                // LableKeyList form for zh-CN, or the LableValueList2 form for zh-CHT; for any
                // other WebLanguage the SQL keeps its exported form.
                if (IncludeModuleDll)
                {
                    //找出对应表，进行替换
                    for (int lcv = 0; lcv < AppConfig.TagSettings.LableValueList.Count; lcv++)
                    {
                        if (AppConfig.TagSettings.WebLanguage == "zh-CN")
                        {
                            this.mSql = this.mSql.Replace(AppConfig.TagSettings.LableValueList[lcv], AppConfig.TagSettings.LableKeyList[lcv]);
                        }
                        else if (AppConfig.TagSettings.WebLanguage == "zh-CHT")
                        {
                            this.mSql = this.mSql.Replace(AppConfig.TagSettings.LableValueList[lcv], AppConfig.TagSettings.LableValueList2[lcv]);
                        }
                    }
                }

                this.mDescription = xmlDocElement.SelectSingleNode("Description").InnerText;
                // Accepts the integer written by Serialize; unknown or malformed text throws and
                // fails the read.
                this.mType = (DorvaVik.Api.DatabaseType)Enum.Parse(typeof(DorvaVik.Api.DatabaseType), xmlDocElement.SelectSingleNode("DatabaseType").InnerText);
                this.mIsProcedure = Convert.ToBoolean(xmlDocElement.SelectSingleNode("IsProcedure").InnerText);
                this.mPluginFile = xmlDocElement.SelectSingleNode("PluginFile").InnerText;

                System.Xml.XmlNodeList tablesNodeList = xmlDocElement.SelectNodes("Tables");

                // Lists are cleared before filling, so a repeated import does not append to old
                // values; a package with no Tables or Labels elements leaves them empty.
                mTables.Clear();
                foreach (System.Xml.XmlNode tablesNode in tablesNodeList)
                {
                    mTables.Add(tablesNode.InnerText);
                }

                System.Xml.XmlNodeList labelNodeList = xmlDocElement.SelectNodes("Labels");
                mCompareStrList.Clear();
                foreach (System.Xml.XmlNode labelNode in labelNodeList)
                {
                    mCompareStrList.Add(labelNode.InnerText);
                }
                return true;
            }
            catch (Exception ex)
            {
                mErrorString = ex.Message + ex.StackTrace;
                return false;
            }
        }

        /// <summary>
        /// 得到ls文件中的功能的Sql，并生成模块的Sql
        /// </summary>
        /// <returns></returns>
        public bool ParseModuleFile()
        {
            try
            {
                // A missing file gives empty content rather than an error; a decryption failure
                // also gives empty content and sets LastError.
                string Content = GetLsContent(mFileName);

                // Fields are cut out as text between tags, not parsed as XML.
                this.mSql = Lv.Text.GetInsideStr(Content, "<Sql>", "</Sql>");

                // A bare prefix token after a space is wrapped in brackets, so " 数据表前缀Users"
                // becomes " [数据表前缀]Users", the form ExtractTableNames strips out.
                if (this.mSql.Contains(" 数据表前缀"))
                {
                    this.mSql = mSql.Replace(" 数据表前缀", " [数据表前缀]");
                }

                this.mDescription = Lv.Text.GetInsideStr(Content, "<Description>", "</Description>");
                this.mType = (DorvaVik.Api.DatabaseType)Enum.Parse(typeof(DorvaVik.Api.DatabaseType), Lv.Text.GetInsideStr(Content, "<DatabaseType>", "</DatabaseType>"));

                // Tables are derived from the SQL, not read from the file, and IsProcedure is
                // always reset; Labels and PluginFile keep their previous values.
                this.mTables = ExtractTableNames(mSql);

                this.mIsProcedure = false;

                return true;
            }
            catch (Exception ex)
            {
                mErrorString = ex.Message + ex.StackTrace;
                return false;
            }
        }

        /// <summary>
        /// 得到ls,lsq文件中的字符串
        /// </summary>
        /// <returns></returns>
        private string GetLsContent(string FilePath)
        {
            try
            {
                //定义内容字符串
                string Content = "";

                if (File.Exists(FilePath))
                {
                    //读取ls文件，并解密
                    Content = Lv.IO.ReadFile(FilePath);
                    // Uses the same fixed key as Serialize and Deserialize.
                    Content = Lv.Crypt.DecryptString(Content, "CZK\u001F*\u0013TN");
                }
                return Content;
            }
            catch (Exception ex)
            {
                mErrorString = ex.Message + ex.StackTrace;
                return "";
            }

        }

        /// <summary>
        /// 从Sql中得到Table列表
        /// </summary>
        /// <param name="mTSql"></param>
        /// <returns></returns>
        public List<string> ExtractTableNames(String mTSql)
        {
            // Scans the SQL line by line and takes only the first table reference on each line.
            // The keyword must be "into", "update" or " from"; the leading space means "from" at
            // the very start of a line is not matched. The name must be followed by whitespace or
            // "(", so a name that ends a line is missed. Duplicate table names are kept.
            try
            {
                List<string> mList = new List<string>();

                //正则表达式主体，该正则表达式可以匹配所有的表名（包括开发人员嵌套写入的）
                string mp = @"(into|update| from)\s+(?<table>[^\(\s]+)(\s|\()";

                // Carriage returns are removed so CRLF and LF text both split cleanly on '\n'.
                String mSql = mTSql.Replace("\r", "");

                string[] mSqlArr = mSql.Split('\n');

                foreach (string mSqlStr in mSqlArr)
                {
                    //一次只允许匹配单行，以使后面的数据可以得到完整的表名（因为从一行完整的Sql语句中提取到每个表名之后，会使后面的数据变乱无章，故采用每行匹配的方法）

                    System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(mp, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    System.Text.RegularExpressions.Match m = r.Match(mSqlStr);

                    //如果匹配成功
                    if (m.Success)
                    {
                        // For "insert into [数据表前缀]`Users` (id)" the group is "[数据表前缀]`Users`".
                        // Removing the prefix token gives "`Users`", and the backtick rule then
                        // gives "Users". For "select * from [dbo].[Orders] where" the bracket rule
                        // gives "dbo.Orders".
                        string mTable = m.Groups["table"].ToString();

                        mTable = mTable.Replace("[数据表前缀]", "");
                        mTable = mTable.Replace("[Prefix]", "");

                        mTable = System.Text.RegularExpressions.Regex.Replace(mTable, "`([^`]*?)`", "$1");
                        mTable = System.Text.RegularExpressions.Regex.Replace(mTable, "\\[([^\\]]*?)\\]", "$1");

                        mList.Add(mTable);
                    }
                }

                return mList;
            }
            catch (Exception ex)
            {
                mErrorString = ex.Message + ex.StackTrace;
                // On failure returns an empty list with LastError set; ParseModuleFile then stores
                // that empty list.
                return new List<string>();
            }

        }
    }

}
