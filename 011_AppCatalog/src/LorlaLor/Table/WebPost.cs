/*
 * Stores posting profiles in the WebPost table of the SQLite database held by Globals.DbOperator,
 * one row per profile with a name, a modification time and all other settings packed into one XML
 * string. InsertPost and Update build that XML with ToXml and write it, while Load reads a row by
 * WebPostId, copies the XML elements back into the properties and then opens the matching .wpm
 * script module. Instance methods return false on failure and leave the reason in ErrorMessage.
 * The static DeletePost and FillPostList work on the shared database directly. Load and Update
 * need a numeric WebPostId, which InsertPost sets or the id constructor supplies.
 */
using System;
using System.Collections.Generic;
using Lv;
using System.Xml;
using Lv.Database;
using System.Data;
using System.Web;
using System.Text;
using AppConfig;
using CloudModels;

namespace LorlaLor.Table
{
    [Serializable]
    public class WebPost
    {
        #region ---------- properties ----------
        /// <summary>
        /// Marked NonSerialized, so a serialized copy of the profile carries only its settings and
        /// not the database handle.
        /// </summary>
        [NonSerialized]
        private Lv.Database.SQLite DataBase = Globals.DbOperator;
        public string WebPostId { get; set; }
        public string WebPostName { get; set; }
        public string ModifiedOn { get; set; }
        public string Cookies { get; set; }
        public string Encoding { get; set; }
        public string GlobalVar { get; set; }
        /// <summary>
        /// Written to the XML as integer text and read back with int.Parse, so the element must
        /// always hold a number.
        /// </summary>
        public int LoginType { get; set; } = 0;
        public string Fid { get; set; }
        public string ForumName { get; set; }
        public string ModuleName { get; set; }
        public string Password { get; set; }
        public string SiteUrl { get; set; }
        public string UserAgent { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Kept as-is by Load when the stored XML has no AcceptLanguage element.
        /// </summary>
        public string AcceptLanguage { get; set; } = "zh-cn,cn,en,en-us";
        public int TimeOut { get; set; } = 30;
        /// <summary>
        /// ToXml never stores this value; Load sets it to Socks when a proxy server is present and
        /// otherwise leaves it unchanged.
        /// </summary>
        public EProxyType ProxyType { get; set; } = EProxyType.None;
        public string ProxyServer { get; set; } = "";
        /// <summary>
        /// Load falls back to this same 1023 when the stored XML has no ProxyPort element.
        /// </summary>
        public int ProxyPort { get; set; } = 1023;
        public string ProxyUsername { get; set; } = "";
        public string ProxyPassword { get; set; } = "";
        /// <summary>
        /// Assigned only by Load, after the script module file has been located from ModuleName.
        /// </summary>
        public PostModule PostFile { get; set; }
        #endregion
        public WebPost()
        {
            DataBase = Globals.DbOperator;
        }
        /// <summary>
        /// DataBase still comes from the field initializer; every other setting keeps its default
        /// until Load fills it.
        /// </summary>
        public WebPost(string WebPostId)
        {
            this.WebPostId = WebPostId;
        }
        /// <summary>
        /// Holds the reason for the last failed instance call; each of InsertPost, Load and Update
        /// clears it first.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return _ErrMessage;
            }
        }
        public bool InsertPost()
        {
            _ErrMessage = "";
            System.Text.StringBuilder cmdText = new System.Text.StringBuilder("INSERT INTO WebPost(");
            try
            {
                // The finally block closes the connection on every exit, including the early
                // returns below.
                DataBase.Open();
                if (DataBase.Connection != null)
                {
                    // The whole settings set goes into one column, so adding a property means
                    // changing both ToXml and Load.
                    string xmldata = ToXml();
                    // The database column is ModifyOn while the property is ModifiedOn; Load maps
                    // one to the other.
                    cmdText.Append("[WebPostName],[XmlData],[ModifyOn]) values ('");
                    cmdText.Append(Text.accessAddSlash(WebPostName));
                    cmdText.Append("','");
                    cmdText.Append(Text.accessAddSlash(xmldata));
                    cmdText.Append("','");
                    // Formatted with the current culture, so the stored text differs between
                    // machines with different regional settings.
                    cmdText.Append(System.DateTime.Now.ToString());
                    cmdText.Append("')");
                    string sqlCmd = cmdText.ToString();
                    int count = DataBase.ExeSqlIdentity(sqlCmd);
                    DataBase.Close();
                    // The value from ExeSqlIdentity is taken as the new row id when positive, e.g.
                    // 12 makes WebPostId "12" so that Load and Update can use it afterwards.
                    if (count > 0)
                    {
                        WebPostId = count.ToString();
                        return true;
                    }
                    else
                    {
                        // The full SQL text is placed in the message to show what was sent.
                        _ErrMessage = "failed,sql is " + sqlCmd;
                        return false;
                    }
                }
                else
                {
                    _ErrMessage = "database err";
                    return false;
                }
            }
            catch (Exception eh)
            {
                // Any exception, including one from ToXml, ends here as message plus stack trace
                // instead of propagating.
                _ErrMessage = eh.Message + eh.StackTrace.ToString();
                return false;
            }
            finally
            {
                DataBase.Close();
            }
        }
        public bool Load()
        {
            _ErrMessage = "";
            XmlDocument xmldata = new XmlDocument();
            try
            {
                DataBase.Open();
                if (DataBase.Connection != null)
                {
                    long id;
                    // Parsing first keeps only digits in the query, e.g. "42" gives "...where
                    // [WebPostId]=42", while "abc" fails before any query runs.
                    if (!long.TryParse(WebPostId, out id))
                    {
                        _ErrMessage = "invalid WebPostId";
                        return false;
                    }
                    DataTable dt = DataBase.GetDataTable("Select * from WebPost where [WebPostId]=" + id);
                    // Anything but exactly one row, whether none or several, is reported as "no
                    // rows selected".
                    if (dt.Rows.Count == 1)
                    {
                        WebPostName = dt.Rows[0]["WebPostName"].ToString();
                        string xml = dt.Rows[0]["XmlData"].ToString();
                        ModifiedOn = dt.Rows[0]["ModifyOn"].ToString();
                        xmldata.LoadXml(xml);
                        XmlElement xmlelement = xmldata.DocumentElement;
                        // These elements are required: a missing one makes SelectSingleNode return
                        // null and the InnerText access throws, which the catch block turns into
                        // an error message.
                        Cookies = xmlelement.SelectSingleNode("Cookies").InnerText;
                        Encoding = xmlelement.SelectSingleNode("Encoding").InnerText;
                        // GlobalVar is optional and becomes an empty string when absent.
                        GlobalVar = xmlelement.SelectSingleNode("GlobalVar") == null ? "" : xmlelement.SelectSingleNode("GlobalVar").InnerText;
                        LoginType = int.Parse(xmlelement.SelectSingleNode("LoginType").InnerText);
                        Fid = xmlelement.SelectSingleNode("Fid").InnerText;
                        ForumName = xmlelement.SelectSingleNode("FName").InnerText;
                        ModuleName = xmlelement.SelectSingleNode("ModuleName").InnerText;
                        Password = xmlelement.SelectSingleNode("Password").InnerText;
                        SiteUrl = xmlelement.SelectSingleNode("SiteUrl").InnerText;
                        UserAgent = xmlelement.SelectSingleNode("UserAgent").InnerText;
                        UserName = xmlelement.SelectSingleNode("UserName").InnerText;
                        // Proxy settings are optional; each missing element resets its property to
                        // the same default the property declares.
                        if (xmlelement.SelectSingleNode("ProxyServer") != null)
                        {
                            ProxyServer = xmlelement.SelectSingleNode("ProxyServer").InnerText;
                        }
                        else
                        {
                            ProxyServer = "";
                        }
                        if (xmlelement.SelectSingleNode("ProxyServer") != null)
                        {
                            ProxyServer = xmlelement.SelectSingleNode("ProxyServer").InnerText;
                        }
                        else
                        {
                            ProxyServer = "";
                        }
                        if (xmlelement.SelectSingleNode("ProxyPort") != null)
                        {
                            ProxyPort = int.Parse(xmlelement.SelectSingleNode("ProxyPort").InnerText);
                        }
                        else
                        {
                            ProxyPort = 1023;
                        }
                        if (xmlelement.SelectSingleNode("ProxyUsername") != null)
                        {
                            ProxyUsername = xmlelement.SelectSingleNode("ProxyUsername").InnerText;
                        }
                        else
                        {
                            ProxyUsername = "";
                        }
                        if (xmlelement.SelectSingleNode("ProxyPassword") != null)
                        {
                            ProxyPassword = xmlelement.SelectSingleNode("ProxyPassword").InnerText;
                        }
                        else
                        {
                            ProxyPassword = "";
                        }
                        // Only a non-empty server turns on Socks; an empty one leaves ProxyType as
                        // it was, which is None on a new instance.
                        if (!String.IsNullOrEmpty(ProxyServer))
                        {
                            ProxyType = EProxyType.Socks;
                        }
                        // Unlike the proxy fields, a missing AcceptLanguage or TimeOut keeps the
                        // current property value instead of resetting it.
                        if(xmlelement.SelectSingleNode("AcceptLanguage") != null)
                        {
                            AcceptLanguage = xmlelement.SelectSingleNode("AcceptLanguage").InnerText;
                        }
                        if (xmlelement.SelectSingleNode("TimeOut") != null)
                        {
                            TimeOut = int.Parse(xmlelement.SelectSingleNode("TimeOut").InnerText);
                        }
                        // ScriptDir is joined directly with the module name, e.g. module "abc"
                        // gives ScriptDir + "abc.wpm", so ScriptDir must already end with a
                        // separator.
                        string ScriptFile = Paths.ScriptDir + ModuleName + ".wpm";
                        PostFile = new PostModule(ScriptFile);
                        // Load succeeds only when the module also extracts; otherwise the module's
                        // LastError becomes the message even though the settings were already
                        // filled.
                        if (PostFile.ExtractModule())
                        {
                            return true;
                        }
                        else
                        {
                            _ErrMessage = PostFile.LastError;
                            return false;
                        }
                    }
                    else
                    {
                        _ErrMessage = "no rows selected";
                        return false;
                    }
                }
                else
                {
                    _ErrMessage = "database err";
                    return false;
                }
            }
            catch (Exception eh)
            {
                _ErrMessage = eh.Message + eh.StackTrace.ToString();
                return false;
            }
            finally
            {
                DataBase.Close();
            }
        }
        public bool Update()
        {
            _ErrMessage = "";
            try
            {
                DataBase.Open();
                if (DataBase.Connection != null)
                {
                    long id;
                    if (!long.TryParse(WebPostId, out id))
                    {
                        _ErrMessage = "invalid WebPostId";
                        return false;
                    }
                    System.Text.StringBuilder sql = new System.Text.StringBuilder();
                    sql.Append("Update WebPost set ");
                    sql.Append("[WebPostName]='").Append(Text.accessAddSlash(WebPostName)).Append("',");
                    // The XML is regenerated from the current properties, so every setting in the
                    // row is replaced, not only changed ones.
                    sql.Append("[XmlData]='").Append(Text.accessAddSlash(ToXml())).Append("',");
                    sql.Append("[ModifyOn]='").Append(Text.accessAddSlash(System.DateTime.Now.ToString())).Append("'");                    
                    // Uses the parsed long rather than the raw WebPostId text.
                    sql.Append(" where [WebPostId]=").Append(id);
                    string sqlCmd = sql.ToString();
                    string ret = DataBase.ExeQuery(sqlCmd);
                    DataBase.Close();
                    // ExeQuery signals success by returning null; any returned text is treated as
                    // failure.
                    if (ret == null)
                    {
                        return true;
                    }
                    else
                    {
                        _ErrMessage = "update failed,sql is " + sqlCmd;
                        return false;
                    }
                }
                else
                {
                    _ErrMessage = "database err";
                    return false;
                }
            }
            catch (Exception eh)
            {
                _ErrMessage = eh.Message + eh.StackTrace.ToString();
                return false;
            }
            finally
            {
                DataBase.Close();
            }
        }
        public static string DeletePost(string WebPostIdLst)
        {
            try
            {
                // A null list is treated as empty; e.g. " 3, 7" becomes "3,7" in the query, while
                // "" or "3,,7" contains an empty item and fails.
                string[] items = (WebPostIdLst ?? "").Split(',');
                List<string> ids = new List<string>();
                foreach (string item in items)
                {
                    long id;
                    // One bad item rejects the whole list and nothing is deleted.
                    if (!long.TryParse(item.Trim(), out id))
                    {
                        return "delete failed,invalid id list";
                    }
                    ids.Add(id.ToString());
                }
                // No explicit Open or Close here; the shared operator is used as it stands.
                string sqlCmd = "Delete from WebPost where WebPostId IN (" + string.Join(",", ids) + ")";
                int ret = Globals.DbOperator.ExeSql(sqlCmd);
                // Zero affected rows, such as ids that no longer exist, is reported as a failure.
                if (ret > 0)
                {
                    return null;
                }
                else
                {
                    return "delete failed,sql is " + sqlCmd;
                }
            }
            catch (Exception eh)
            {
                return eh.Message + eh.StackTrace.ToString();
            }
        }
        public string ToXml()
        {
            // The root element comes from the helper, and each setting becomes one child element
            // under it.
            XmlDocument xmldata = Xml.CreateXmlDocument();//create a blank instance
            XmlElement root = xmldata.DocumentElement;
            XmlElement element;
            element = xmldata.CreateElement("Cookies");
            element.InnerText = Cookies;
            root.AppendChild(element);
            element = xmldata.CreateElement("Encoding");
            element.InnerText = Encoding;
            root.AppendChild(element);
            element = xmldata.CreateElement("GlobalVar");
            element.InnerText = GlobalVar;
            root.AppendChild(element);
            element = xmldata.CreateElement("LoginType");
            element.InnerText = LoginType.ToString();
            root.AppendChild(element);
            element = xmldata.CreateElement("Fid");
            element.InnerText = Fid;
            root.AppendChild(element);
            // ForumName is stored under the element name FName, which Load reads back by that
            // name.
            element = xmldata.CreateElement("FName");
            element.InnerText = ForumName;
            root.AppendChild(element);
            element = xmldata.CreateElement("ModuleName");
            element.InnerText = ModuleName;
            root.AppendChild(element);
            element = xmldata.CreateElement("Password");
            element.InnerText = Password;
            root.AppendChild(element);
            element = xmldata.CreateElement("SiteUrl");
            element.InnerText = SiteUrl;
            root.AppendChild(element);
            element = xmldata.CreateElement("UserAgent");
            element.InnerText = UserAgent;
            root.AppendChild(element);
            element = xmldata.CreateElement("UserName");
            element.InnerText = UserName;
            root.AppendChild(element);
            // These elements are always written, so the absent-element branches in Load apply only
            // to older stored XML.
            element = xmldata.CreateElement("AcceptLanguage");
            element.InnerText = AcceptLanguage;
            root.AppendChild(element);
            element = xmldata.CreateElement("TimeOut");
            element.InnerText = TimeOut.ToString();
            root.AppendChild(element);
            element = xmldata.CreateElement("ProxyServer");
            element.InnerText = ProxyServer;
            root.AppendChild(element);
            element = xmldata.CreateElement("ProxyPort");
            element.InnerText = ProxyPort.ToString();
            root.AppendChild(element);
            element = xmldata.CreateElement("ProxyUsername");
            element.InnerText = ProxyUsername;
            root.AppendChild(element);
            element = xmldata.CreateElement("ProxyPassword");
            element.InnerText = ProxyPassword;
            root.AppendChild(element);
            // Returned as a string to be stored in the XmlData column.
            return xmldata.OuterXml;
        }
        /// <summary>
        /// Fills the given list with one entry per stored profile, keyed by id with the name as
        /// value, and returns false on any exception.
        /// </summary>
        public static bool FillPostList(Lv.KeyedList List)
        {
            try
            {
                string sqlCmd = "Select WebPostName,WebPostId from WebPost";
                DataTable dt = Globals.DbOperator.GetDataTable(sqlCmd);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    List.Add(dt.Rows[i]["WebPostId"].ToString(), dt.Rows[i]["WebPostName"].ToString());
                }
                return true;
            }
            catch (Exception)
            {
                // Entries added before the exception stay in the list.
                return false;
            }
        }
        /// <summary>
        /// Backing store for ErrorMessage.
        /// </summary>
        private string _ErrMessage = "";
    }
}
