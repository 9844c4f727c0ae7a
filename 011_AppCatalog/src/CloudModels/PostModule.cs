/*
 * Holds the settings of a posting module and moves them between memory and two file formats. The
 * settings cover login, refresh, HashDic rules, post data, upload fields, labels and account
 * entries. ExtractModule opens a ZIP package, places a bundled DLL under the software directory
 * and hands the extracted XML to ReadFile_xml. ReadModuleFile cuts fields out of an older
 * encrypted tag-delimited format and calls ParsePostData to split a raw request body into plain
 * fields and upload fields. PackModule runs the reverse path: CreateModuleXml normalizes label
 * text, derives the flags and label list and encrypts the XML, and PackModule stores that text
 * with the DLL in a new ZIP. Every public operation except the parameterless constructors reports
 * failure by returning false, with the text kept in LastError, and one fixed key string is used
 * for every encrypt and decrypt call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using AppConfig;
using Lv;

namespace CloudModels
{
    /// <summary>
    /// 模块辅助实体
    /// </summary>
    [Serializable]
    public class PostModule
    {
        #region==== 基础资料属性构造 ====

        /// <summary>
        /// Path of the module package or legacy file; only the file constructor sets it, so an
        /// instance built with the parameterless constructor makes ExtractModule report its
        /// not-found message and return false.
        /// </summary>
        string _moduleFilePath;//模块文件路径
        string _CmsName = "";
        string _CmsVersion = "";

        public string CmsVersion
        {
            get { return _CmsVersion; }
            set { _CmsVersion = value; }
        }
        public string CmsName
        {
            get { return _CmsName; } 
            set { _CmsName = value; }
        }

        /// <summary>
        /// Label names found in the module; ReadFile_xml refills it from Labels elements, and
        /// CreateModuleXml rebuilds it from label analysis of the module text plus every UploadDic
        /// key.
        /// </summary>
        List<string> _labelsList = new List<string>();
        public List<string> Labels
        {
            get { return _labelsList; }
        }
        /// <summary>
        /// Stays true until ReadFile_xml or CreateModuleXml sets it; CreateModuleXml derives this
        /// flag and the next two from whether the normalized XML contains the literal text
        /// [SortId], [SortName] or [GlobalVar].
        /// </summary>
        bool _HaveSortId = true;
        public bool HaveSortId
        {
            get { return _HaveSortId; }
        }
        bool _HaveSortName = false;
        public bool HaveSortName
        {
            get { return _HaveSortName; }
        }
        bool _HaveGlobalVar = false;
        public bool HaveGlobalVar
        {
            get { return _HaveGlobalVar; }
        }
        string _LoginUrl = "";
        public string LoginUrl
        {
            get { return _LoginUrl; }
            set { _LoginUrl = value; }
        }
        public string LoginRefer
        {
            get { return _LoginRefer; }
            set { _LoginRefer = value; }
        }
        public string LoginImgUrl
        {
            get { return _LoginImgUrl; }
            set { _LoginImgUrl = value; }
        }
        string _LoginRefer = "";
        string _LoginImgUrl = "";
        string[] _LoginErrInfo;
        public string[] LoginErrInfos
        {
            get { return _LoginErrInfo; }
            set { _LoginErrInfo = value; }
        }

        string[] _LoginSuccessInfo;
        public string[] LoginSuccessInfos
        {
            get { return _LoginSuccessInfo; }
            set { _LoginSuccessInfo = value; }
        }
        string[] _LoginImgErrInfo;
        public string[] LoginImgErrInfos
        {
            get { return _LoginImgErrInfo; }
            set { _LoginImgErrInfo = value; }
        }
        /// <summary>
        /// Login form fields by key; ReadFile_xml clears and refills it, so a repeated Key in the
        /// XML throws from Dictionary.Add and aborts the read, while ReadModuleFile replaces the
        /// whole dictionary.
        /// </summary>
        Dictionary<string,string> _LoginPost=new Dictionary<string,string>();
        public Dictionary<string,string> LoginPost
        {
            get { return _LoginPost; }
            set { _LoginPost = value; }
        }
        string _RefreshUrl = "";
        public string RefreshUrl
        {
            get { return _RefreshUrl; }
            set { _RefreshUrl = value; }
        }
        string _RefreshRefer = "";
        public string RefreshRefer
        {
            get { return _RefreshRefer; }
            set { _RefreshRefer = value; }
        }
        string _RefreshStart="";
        public string RefreshStart
        {
            get { return _RefreshStart; }
            set { _RefreshStart = value; }
        }
        string _RefreshEnd="";
        public string RefreshEnd
        {
            get { return _RefreshEnd; }
            set { _RefreshEnd = value; }
        }
        string _RefreshRegex="";
        public string RefreshRegex
        {
            get { return _RefreshRegex; }
            set { _RefreshRegex = value; }
        }
        /// <summary>
        /// Named rules for taking a value out of a page; ReadFile_xml clears and rebuilds it, while
        /// ReadModuleFile adds to whatever is already present.
        /// </summary>
        Dictionary<string, ResourceInfo> _HashDic=new Dictionary<string,ResourceInfo>();
        public Dictionary<string, ResourceInfo> HashDic
        {
            get { return _HashDic; }
            set { _HashDic = value; }
        }
        string _ForceEncoding="";
        public string ForceEncoding
        {
            get { return _ForceEncoding; }
            set { _ForceEncoding = value; }
        }
        string _PostUrl="";
        public string PostUrl
        {
            get { return _PostUrl; }
            set { _PostUrl = value; }
        }
        string _PostRefer="";
        public string PostRefer
        {
            get { return _PostRefer; }
            set { _PostRefer = value; }
        }
        /// <summary>
        /// Stays form-urlencoded unless the XML sets another value or ReadModuleFile finds upload
        /// fields, which switch it to multipart/form-data.
        /// </summary>
        string _DataPostType = "application/x-www-form-urlencoded";
        public string DataPostType
        {
            get { return _DataPostType; }
            set { _DataPostType = value; }
        }
        /// <summary>
        /// Plain post fields kept as an ordered list, so repeated keys and their order survive,
        /// unlike the LoginPost dictionary.
        /// </summary>
        List<KeyValuePair<string,string>> _PostData=new List<KeyValuePair<string,string>>();
        public List<KeyValuePair<string,string>> PostData
        {
            get { return _PostData; }
            set { _PostData = value; }
        }
        /// <summary>
        /// Maps a label name to the form field that carries the file and a start number;
        /// ParsePostData adds entries with start 0 and skips labels already present.
        /// </summary>
        Dictionary<string, KeyValuePair<string, int>> _UploadDic = new Dictionary<string, KeyValuePair<string, int>>();
        public Dictionary<string, KeyValuePair<string, int>> UploadDic
        {
            get { return _UploadDic; }
            set { _UploadDic = value; }
        }
        string[] _PostErrInfo;
        public string[] PostErrInfos
        {
            get { return _PostErrInfo; }
            set { _PostErrInfo = value; }
        }
        string[] _PostSuccessInfo;
        public string[] PostSuccessInfos
        {
            get { return _PostSuccessInfo; }
            set { _PostSuccessInfo = value; }
        }

        /// <summary>
        /// Entries are keyed by a placeholder such as {0} or {1}; CreateModuleXml saves Host, Port,
        /// UserName and Password under RefererName, Operation, Value and Arg, the order in which
        /// ReadFile_xml passes them back to the ConnectionInfo constructor.
        /// </summary>
        List<ConnectionInfo> _mixDic = new List<ConnectionInfo>();
        /// <summary>
        /// 这个类是用来放置 UBB 与随机用户名
        /// </summary>
        public List<ConnectionInfo> MixDic
        {
            get { return _mixDic; }
            set { _mixDic = value; }
        }
        string _Memo = "";
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }
        string _CopyRightInfo = "";
        public string CopyRightInfo
        {
            get { return _CopyRightInfo; }
            set { _CopyRightInfo = value; }
        }
        string _CopyRightLink = "";
        public string CopyRightLink
        {
            get { return _CopyRightLink; }
            set { _CopyRightLink = value; }
        }
        /// <summary>
        /// 模块密码
        /// </summary>
        string _password = "";
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        /// <summary>
        /// 表示模块所在的Dll文件名
        /// </summary>
        string _pluginFile = "";
        /// <summary>
        /// 插件Dll文件名
        /// </summary>
        public string PluginFile
        {
            get { return _pluginFile; }
            set { _pluginFile = value; }
        }

        /// <summary>
        /// On load this is set only by the presence of a UseWangPan attribute on the root element;
        /// the attribute value is ignored, and CreateModuleXml writes it with an empty value only
        /// when this is true.
        /// </summary>
        bool _useWangPan = false;

        public bool UseWangPan
        {
            get { return _useWangPan; }
            set { _useWangPan = value; }
        }
        string _wangPanLink = "";
        /// <summary>
        /// 网盘外链
        /// </summary>
        public string WangPanLink
        {
            get { return _wangPanLink; }
            set { _wangPanLink = value; }
        }

        string _wangPanLabel = "";
        /// <summary>
        /// 网盘外链标签名
        /// </summary>
        public string WangPanLabel
        {
            get { return _wangPanLabel; }
            set { _wangPanLabel = value; }
        }
        /// <summary>
        /// CreateModuleXml saves ServiceName, AccessToken, Description, AppKey, AppSecret and
        /// OAuthInfo under WangPanName, UserName, Password, Appid, AppKey and OAuth, the attribute
        /// order in which ReadFile_xml passes them to the CloudAccount constructor.
        /// </summary>
        List<CloudAccount> _wanPanAccount = new List<CloudAccount>();
        /// <summary>
        /// 网盘账户登录设置
        /// </summary>
        public List<CloudAccount> WangPanAccounts
        {
            get { return _wanPanAccount; }
            set { _wanPanAccount = value; }
        }

        #endregion

        /// <summary>
        /// 发生异常时的记录
        /// </summary>
        public string LastError
        {
            get { return _information; }
        }
        /// <summary>
        /// Backing text for LastError; it is written only on failure paths and never cleared, so a
        /// later success leaves an older message in place.
        /// </summary>
        string _information = "";

        public PostModule()
        { }
        public PostModule(string file)
        {
            _moduleFilePath = file;
        }
        /// <summary>
        /// Same as ExtractModule(false), so label text keeps the form stored in the file.
        /// </summary>
        public bool ExtractModule()
        {
            return ExtractModule(false);
        }
        /// <summary>
        /// 从 ZIP 格式模块中解压出模块信息
        /// </summary>
        /// <param name="localize">是否按当前语言替换标签文字</param>
        /// <returns></returns>
        public bool ExtractModule(bool localize)
        {
            // Any exception, including a missing element or bad value met inside ReadFile_xml,
            // ends in the outer catch as false, with message and stack trace in LastError.
            try
            {
                string dllName;
                string tempFile;

                if (!String.IsNullOrEmpty(_moduleFilePath) && File.Exists(_moduleFilePath))
                {
                    // Only a file that Lv.IO.IsZipFile accepts is unpacked; any other existing
                    // file gets the error-file message.
                    if (Lv.IO.IsZipFile(_moduleFilePath))
                    {
                        // The XML goes to a randomly named file under the temp download path and
                        // is deleted after it has been read.
                        tempFile = Paths.TempDownPath + Text.RadomFileNameWithoutExt() + ".xml";

                        var sz = Lv.ZipStorer.Open(_moduleFilePath, FileAccess.Read);
                        try
                        {
                            var dir = sz.ReadCentralDir();// 获取此档案在ZIP里面的目录

                            foreach (var zz in dir)
                            {
                                // Entries are matched by extension ignoring case; every .xml entry
                                // is extracted to the same temp path.
                                if (zz.FilenameInZip.ToLower().EndsWith(".xml"))
                                {
                                    sz.ExtractFile(zz, tempFile);// 解压缩文件到指定名称
                                }
                                else if (zz.FilenameInZip.ToLower().EndsWith(".dll"))
                                {
                                    //如果没有下载过dll需要解压
                                    dllName = Paths.SoftwareDir + zz.FilenameInZip;
                                    // The DLL target is the entry name appended to SoftwareDir; an
                                    // entry whose full path resolves outside that directory, for
                                    // example a name containing ..\, is skipped and its name is
                                    // not recorded.
                                    if (!IsInsideDirectory(Paths.SoftwareDir, dllName))
                                    {
                                        continue;
                                    }
                                    // An existing DLL of the same name is kept as it is, but its
                                    // name is still recorded as the plugin file.
                                    if (!File.Exists(dllName))
                                    {
                                        sz.ExtractFile(zz, dllName);
                                    }
                                    // ReadFile_xml replaces this value with the text of the
                                    // PluginFile element, which it requires.
                                    _pluginFile = zz.FilenameInZip;
                                }
                            }
                        }
                        finally
                        {
                            // Closed in finally so the archive handle is released even when
                            // extraction throws, and before the XML is parsed.
                            sz.Close();//关闭Zip
                        }

                        // Success depends only on an XML entry having been extracted; a package
                        // holding just a DLL falls through to the extract-failed message.
                        if (File.Exists(tempFile))
                        {
                            try
                            {
                                // A parse exception reaches the outer catch only after the finally
                                // below has removed the temp file.
                                ReadFile_xml(tempFile, localize);
                            }
                            finally
                            {
                                try
                                {
                                    // A failed delete is ignored so that it cannot turn a
                                    // successful read into false.
                                    File.Delete(tempFile);
                                }
                                catch { }
                            }

                            return true;
                        }
                        _information = "Extract WebPostModule Faild!";//"解压WebPostModule模块失败";
                        return false;
                    }
                    _information = "Error WebPostModule File!";
                    return false;
                }
                _information = "没有找到发布模块文件";
                return false;
            }
            catch (Exception ex)
            {
                _information = ex.Message + ex.StackTrace;
                return false;
            }
        }
        /// <summary>
        /// 判断文件路径是否位于指定目录之内
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string filePath)
        {
            // Both paths are made absolute, so ..\ segments resolve before the comparison; an
            // empty base means the current directory.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            // The trailing separator stops a sibling such as C:\AppOld\x.dll from matching base
            // C:\App, since the prefix becomes C:\App\ and only paths inside it pass.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(filePath);
            // The comparison ignores case; the base directory itself does not pass, because its
            // full path lacks the trailing separator.
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// 创建ZIP格式的模块
        /// </summary>
        /// <param name="moduleFilePath"></param>
        /// <returns></returns>
        public bool PackModule(string moduleFilePath)
        {
            try
            {
                // An empty or null path returns false without setting LastError.
                if (!string.IsNullOrEmpty(moduleFilePath))
                {
                    //获取数据
                    string moduleXml = CreateModuleXml();
                    // The XML is built and encrypted before the archive is created, so an
                    // exception in CreateModuleXml leaves no new ZIP behind.
                    ZipStorer sz = ZipStorer.Create(moduleFilePath, "");
                    sz.EncodeUTF8 = true;
                    try
                    {
                        // The encrypted text is stored as UTF-8 under the fixed entry name
                        // module.xml, which ExtractModule finds by its .xml extension.
                        MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(moduleXml));
                        sz.AddStream(ZipStorer.Compression.Deflate, "module.xml", ms, DateTime.Now, "");
                        // The plugin DLL is packed only if it exists under SoftwareDir, and it is
                        // stored under its bare recorded name so that ExtractModule places it back
                        // in the same directory.
                        if (!string.IsNullOrEmpty(_pluginFile) && File.Exists(Paths.SoftwareDir + _pluginFile))
                        {
                            sz.AddFile(ZipStorer.Compression.Deflate, Paths.SoftwareDir + _pluginFile, _pluginFile, "");
                        }
                    }
                    finally
                    {
                        sz.Close();
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                _information = ex.Message + ex.StackTrace;
                return false;
            }
        }

        /// <summary>
        /// 从xml文件中读取模块信息
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <param name="localize">是否按当前语言替换标签文字</param>
        private void ReadFile_xml(string xmlFile, bool localize)
        {
            //声明变量
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver set, LoadXml does not fetch external DTDs or entities.
            xmlDoc.XmlResolver = null;
            // PackModule writes the output of EncryptString, so text that does not start with an
            // XML declaration goes through Lv.Crypt.DecryptString with the same key; the result
            // must then load as well-formed XML.
            string mod = Lv.IO.ReadFile(xmlFile, Encoding.UTF8);
            if (!mod.StartsWith("<?xml"))
            {
                mod = Lv.Crypt.DecryptString(mod, "CZK\u001F*\u0013TN");
            }
            xmlDoc.LoadXml(mod);
       
            XmlElement root = xmlDoc.DocumentElement;
            // Localizing rewrites stored label text into the display language before any field is
            // read, so every property filled below holds the localized form.
            if (localize)
            {
                // Each attribute value of each child node, and then the node's inner text, passes
                // through every StoredLabels entry: under zh-CN entry i becomes
                // SimplifiedLabels[i], under zh-CHT it becomes TraditionalLabels[i], and other
                // languages change nothing. With StoredLabels A and SimplifiedLabels B, for
                // example, x A y becomes x B y.
                foreach (XmlNode node in root.ChildNodes)
                {
                    foreach (XmlAttribute attr in node.Attributes)
                    {
                        for (int i = 0; i < TagSettings.StoredLabels.Count; i++)
                        {
                            if (TagSettings.Language == "zh-CN")
                            {
                                if (attr.Value != "")
                                {
                                    attr.Value = attr.Value.Replace(TagSettings.StoredLabels[i], TagSettings.SimplifiedLabels[i]);
                                }
                            }
                            else if (TagSettings.Language == "zh-CHT" && attr.Value != "")
                            {
                                attr.Value = attr.Value.Replace(TagSettings.StoredLabels[i], TagSettings.TraditionalLabels[i]);
                            }
                        }
                    }
                    // Assigning InnerText replaces the node's content with a single text node.
                    for (int i = 0; i < TagSettings.StoredLabels.Count; i++)
                    {
                        if (TagSettings.Language == "zh-CN")
                        {
                            if (node.InnerText != "")
                            {
                                node.InnerText = node.InnerText.Replace(TagSettings.StoredLabels[i], TagSettings.SimplifiedLabels[i]);
                            }
                        }
                        else if (TagSettings.Language == "zh-CHT" && node.InnerText != "")
                        {
                            node.InnerText = node.InnerText.Replace(TagSettings.StoredLabels[i], TagSettings.TraditionalLabels[i]);
                        }
                    }
                }
            }
            //基础数据读取
            _CmsName = root.SelectSingleNode("CmsName").InnerText;
            // Each single-value element fetched with SelectSingleNode must exist; a missing one
            // throws a NullReferenceException, which ExtractModule turns into false.
            _CmsVersion = root.SelectSingleNode("CmsVersion").InnerText;
            _LoginUrl = root.SelectSingleNode("LoginUrl").InnerText;
            _LoginRefer = root.SelectSingleNode("LoginRefer").InnerText;
            _LoginImgUrl = root.SelectSingleNode("LoginImgUrl").InnerText;
            // Repeated elements become one array item each, in document order.
            XmlNodeList XNL = root.SelectNodes("LoginErrInfo");
            if (XNL.Count > 0)
            {
                _LoginErrInfo = new string[XNL.Count];
            }
            for (int i = 0; i < XNL.Count; i++)
            {
                _LoginErrInfo[i] = XNL[i].InnerText;
            }
            // With no matching elements the array is set to null, which CreateModuleXml treats as
            // nothing to write.
            XNL = root.SelectNodes("LoginSuccessInfo");
            if (XNL.Count > 0)
            {
                _LoginSuccessInfo = new string[XNL.Count];
            }
            else
            { 
                _LoginSuccessInfo = null; 
            }
            for (int i = 0; i < XNL.Count; i++)
            {
                _LoginSuccessInfo[i] = XNL[i].InnerText;
            }
            XNL = root.SelectNodes("LoginImgErrInfo");
            if (XNL.Count > 0)
            {
                _LoginImgErrInfo = new string[XNL.Count];
            }
            else
            {
                _LoginImgErrInfo = null;
            }
            for (int i = 0; i < XNL.Count; i++)
            {
                _LoginImgErrInfo[i] = XNL[i].InnerText;
            }
            XNL = root.SelectNodes("LoginPost");
            _LoginPost.Clear();
            foreach (XmlNode item in XNL)
            {
                // Key and Value attributes are required; a missing one makes .Value throw.
                string itemKey = item.Attributes["Key"].Value;
                string itemValue = item.Attributes["Value"].Value;
                _LoginPost.Add(itemKey, itemValue);
            }
            _RefreshUrl = root.SelectSingleNode("RefreshUrl").InnerText;
            _RefreshRefer = root.SelectSingleNode("RefreshRefer").InnerText;
            _RefreshStart = root.SelectSingleNode("RefreshStart").InnerText;
            _RefreshEnd = root.SelectSingleNode("RefreshEnd").InnerText;
            _RefreshRegex = root.SelectSingleNode("RefreshRegex").InnerText;
            XNL = root.SelectNodes("HashDic");
            _HashDic.Clear();
            foreach (XmlNode item in XNL)
            {
                string itemName = item.Attributes["Name"].Value;
                string HashUrl = item.Attributes["HashUrl"].Value;
                string HashRefer = item.Attributes["HashRefer"].Value;
                string HashStart = item.Attributes["HashStart"].Value;
                string HashEnd = item.Attributes["HashEnd"].Value;
                // OnlyOnce is optional and defaults to false; when present, Convert.ToBoolean
                // accepts True or False in any letter case and throws on other text.
                bool HashOnlyOnce = false;
                if (item.Attributes["OnlyOnce"] != null)
                {
                    HashOnlyOnce = Convert.ToBoolean(item.Attributes["OnlyOnce"].Value);
                }
                _HashDic.Add(itemName, new ResourceInfo(HashUrl, HashRefer, HashStart, HashEnd, HashOnlyOnce));
            }
            _ForceEncoding = root.SelectSingleNode("ForceEncoding").InnerText;
            _PostUrl = root.SelectSingleNode("PostUrl").InnerText;
            _PostRefer = root.SelectSingleNode("PostRefer").InnerText;
            _DataPostType = root.SelectSingleNode("DataPostType").InnerText;
            XNL = root.SelectNodes("PostData");
            _PostData.Clear();
            foreach (XmlNode item in XNL)
            {
                string itemKey = item.Attributes["Key"].Value;
                string itemValue = item.Attributes["Value"].Value;
                _PostData.Add(new KeyValuePair<string, string>(itemKey, itemValue));
            }
            XNL = root.SelectNodes("PostErrInfo");
            if (XNL.Count > 0)
            {
                _PostErrInfo = new string[XNL.Count];
            }
            else
            {
                _PostErrInfo = null;
            }
            for (int i = 0; i < XNL.Count; i++)
            {
                _PostErrInfo[i] = XNL[i].InnerText;
            }
            XNL = root.SelectNodes("PostSuccessInfo");
            if (XNL.Count > 0)
            {
                _PostSuccessInfo = new string[XNL.Count];
            }
            else
            {
                _PostSuccessInfo = null;
            }
            for (int i = 0; i < XNL.Count; i++)
            {
                _PostSuccessInfo[i] = XNL[i].InnerText;
            }
            XNL = root.SelectNodes("UploadDic");
            _UploadDic.Clear();
            foreach (XmlNode item in XNL)
            {
                string LabelName = item.Attributes["LabelName"].Value;
                string FieldName = item.Attributes["FieldName"].Value;
                string StartNum = item.Attributes["StartNum"].Value;
                // StartNum must parse as an int, and a repeated LabelName throws from
                // Dictionary.Add.
                _UploadDic.Add(LabelName, new KeyValuePair<string, int>(FieldName, int.Parse(StartNum)));
            }
            XNL = root.SelectNodes("MixDic");
            _mixDic.Clear();
            for (int i = 0; i < XNL.Count; i++)
            {
                string RefererName;
                // A missing RefererName makes the indexer return null, so .Value throws and the
                // entry takes a positional placeholder instead; the third MixDic element, for
                // example, becomes {2}.
                try
                {
                    RefererName = XNL[i].Attributes["RefererName"].Value;
                }
                catch
                {
                    RefererName = "{" + i + "}";
                }

                // The other three attributes have no fallback, and a missing one throws.
                string Operation = XNL[i].Attributes["Operation"].Value;
                string Value = XNL[i].Attributes["Value"].Value;
                string Arg = XNL[i].Attributes["Arg"].Value;
                _mixDic.Add(new ConnectionInfo(RefererName, Operation, Value, Arg));
            }
            _pluginFile = root.SelectSingleNode("PluginFile").InnerText;
            _Memo = root.SelectSingleNode("Memo").InnerText;
            _CopyRightInfo = root.SelectSingleNode("CopyRightInfo").InnerText;
            _CopyRightLink = root.SelectSingleNode("CopyRightLink").InnerText;
            _password = root.SelectSingleNode("Password").InnerText;
            // All three flags must hold True or False text; CreateModuleXml always writes them.
            _HaveSortId = Convert.ToBoolean(root.SelectSingleNode("HaveSortId").InnerText);
            _HaveSortName = Convert.ToBoolean(root.SelectSingleNode("HaveSortName").InnerText);
            _HaveGlobalVar = Convert.ToBoolean(root.SelectSingleNode("HaveGlobalVar").InnerText);
            XNL = root.SelectNodes("Labels");
            _labelsList.Clear();
            foreach(XmlNode item in XNL)
            {
                _labelsList.Add(item.InnerText);
            }
            // Without the attribute, the link, the label and the account list keep whatever they
            // held before this read.
            _useWangPan = root.HasAttribute("UseWangPan");
            if (_useWangPan)
            {
                _wangPanLink = root.GetAttribute("WangPanLink");
                _wangPanLabel = root.GetAttribute("WangPanLabel");
                XNL = root.SelectNodes("WangPanAccount");
                _wanPanAccount.Clear();
                foreach (System.Xml.XmlElement item in XNL)
                {
                    string wangPanName = item.GetAttribute("WangPanName");
                    // GetAttribute returns an empty string for a missing attribute, so absent
                    // fields become empty, and a missing or empty name falls back to a fixed
                    // default name.
                    if (wangPanName == "")
                    {
                        wangPanName = "迅雷快传";
                    }
                    string userName = item.GetAttribute("UserName");
                    string password = item.GetAttribute("Password");
                    string appIdStr = item.GetAttribute("Appid");
                    string appKeyStr = item.GetAttribute("AppKey");
                    string oAuth = item.GetAttribute("OAuth");
                    _wanPanAccount.Add(new CloudAccount(wangPanName, userName, password, appIdStr, appKeyStr, oAuth));
                }
            }
        }
        /// <summary>
        /// 从旧格式模块文件中读取模块信息
        /// </summary>
        /// <returns></returns>
        public bool ReadModuleFile()
        {
            try
            {
                // Unlike ReadFile_xml, the legacy file is always decrypted, with no check for an
                // XML declaration.
                string content = IO.ReadFile(_moduleFilePath);
                content = Crypt.DecryptString(content, "CZK\u001F*\u0013TN");
                // Older label tokens are renamed across the whole text before any field is cut
                // out, so every field below sees the current names: two older tokens map to one
                // shared token and a third is renamed.
                content=content.Replace("[分类预留值1]", "[全局变量]").Replace("[分类预留值2]", "[全局变量]");
                content = content.Replace("登录随机值", "网页随机值");
                // Each field is the text between a literal start tag and end tag; some legacy tags
                // differ from the XML names, such as ModuleName for CmsName and LoginImgcode for
                // LoginImgUrl.
                _CmsName = Text.GetInsideStr(content, "<ModuleName>", "</ModuleName>");
                _CmsVersion = Text.GetInsideStr(content, "<CmsVersion>", "</CmsVersion>");
                _LoginUrl = Text.GetInsideStr(content, "<LoginUrl>", "</LoginUrl>");
                _LoginRefer = Text.GetInsideStr(content, "<LoginRefer>", "</LoginRefer>");
                _LoginImgUrl = Text.GetInsideStr(content, "<LoginImgcode>", "</LoginImgcode>");
                string LoginPostAll = Text.GetInsideStr(content, "<LoginData>", "</LoginData>");

                #region==== 登录配置解析成字典 ====

                // The parsed dictionary replaces the login fields rather than adding to them.
                _LoginPost = AnalyzeContentPost(LoginPostAll);

                #endregion
                
                // Lines are split on \n after removing \r, so a\r\nb gives the two items a and b;
                // an empty section gives one empty string, not null.
                _LoginErrInfo = Text.GetInsideStr(content, "<LoginErrInfo>", "</LoginErrInfo>").Replace("\r", "").Split('\n');
                _LoginSuccessInfo = Text.GetInsideStr(content, "<LoginSuccessInfo>", "</LoginSuccessInfo>").Replace("\r", "").Split('\n');
                _RefreshUrl = Text.GetInsideStr(content, "<RefreshUrl>", "</RefreshUrl>");
                _RefreshRefer = Text.GetInsideStr(content, "<RefreshRefer>", "</RefreshRefer>");
                _RefreshStart = Text.GetInsideStr(content, "<RefreshStart>", "</RefreshStart>");
                _RefreshEnd = Text.GetInsideStr(content, "<RefreshEnd>", "</RefreshEnd>");
                _RefreshRegex = Text.GetInsideStr(content, "<RefreshRegex>", "</RefreshRegex>");


                #region==== Hash参数解析 ====

                string hashAllData = Text.GetInsideStr(content, "<HashContent>", "</HashContent>");
                // Entries are separated by ○ and their fields by →; n→u→s→e becomes key n with URL
                // u, start s, end e, an empty refer and OnlyOnce true. Entries with no arrow or an
                // arrow at position 0 are skipped, while fewer than four fields throws and ends
                // the read as false.
                string[] hashDataS = hashAllData.Split('○');
                string[] hashvar = new string[4];
                foreach (string item in hashDataS)
                {
                    if (item.IndexOf('→') > 0)
                    {
                        hashvar = item.Split('→');
                        _HashDic.Add(hashvar[0], new ResourceInfo(hashvar[1], "", hashvar[2], hashvar[3], true));
                    }
                }
                #endregion

                #region==== UBB 解析 ====

                // When a UBB type is present, a MixDic entry keyed {0} is added and the content
                // placeholder is replaced by {0} in the remaining text, so PostUrl, PostRefer and
                // the post data read below carry {0}; this has to run before those fields are cut
                // out.
                string ubbData = Text.GetInsideStr(content, "<UBBType>", "</UBBType>");
                if (ubbData != "")
                {
                    _mixDic.Add(new ConnectionInfo("{0}", "UBB", "[标签:内容]", ubbData));
                    content = content.Replace("[标签:内容]", "{0}");
                }
                #endregion

                _PostUrl = Text.GetInsideStr(content, "<PostUrl>", "</PostUrl>");
                _PostRefer = Text.GetInsideStr(content, "<PostRefer>", "</PostRefer>");
                string tempMsg = Text.GetInsideStr(content, "<UseRadomUser>", "</UseRadomUser>");

                #region==== 随机用户名解析 ====

                // The random user name follows the same pattern: entry {1} takes the RadomUser
                // text as its value, and the placeholder becomes {1} before the post data is read.
                if (tempMsg == "True")
                {
                    tempMsg = Text.GetInsideStr(content, "<RadomUser>", "</RadomUser>");
                    _mixDic.Add(new ConnectionInfo("{1}", "随机用户名", tempMsg, ""));
                    content = content.Replace("[随机用户名]", "{1}");
                }
                #endregion

                string postDataStr = Text.GetInsideStr(content, "<PostData>", "</PostData>");

                // ParsePostData appends to PostData and UploadDic and leaves its own message in
                // LastError when it fails.
                if (!ParsePostData(postDataStr))
                {
                    return false;
                }
                
                // Finding any upload field switches the post type to multipart.
                if (_UploadDic.Count > 0)
                {
                    _DataPostType = "multipart/form-data";
                }
                _PostErrInfo = Text.GetInsideStr(content, "<ErrInfo>", "</ErrInfo>").Replace("\r", "").Split('\n');
                _PostSuccessInfo = Text.GetInsideStr(content, "<SuccessInfo>", "</SuccessInfo>").Replace("\r", "").Split('\n');
                _Memo = Text.GetInsideStr(content, "<AttentionItem>", "</AttentionItem>");
                _password = Text.GetInsideStr(content, "<ModulePassword>", "</ModulePassword>");
                _CopyRightInfo = Text.GetInsideStr(content, "<CopyText>", "</CopyText>");
                _CopyRightLink = Text.GetInsideStr(content, "<CopyLink>", "</CopyLink>");

                return true;
            }
            catch (Exception ex)
            {
                // This catch stores the message and the failing method in LastError, not the stack
                // trace.
                _information = ex.Message + "\r\n" + ex.TargetSite;
                return false;
            }
        }

        /// <summary>
        /// 将 key=value&amp;key=value 形式的内容解析成字典
        /// </summary>
        private Dictionary<string, string> AnalyzeContentPost(string content)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Only content containing & is parsed: a=1&b=x=y&a=2 yields a:1 and b:x=y, keeping the
            // first value of a repeated key and ignoring items without =.
            if (content.Contains("&"))
            {
                foreach (string item in content.Split('&'))
                {
                    if (item.Contains("="))
                    {
                        string[] keyValue = item.Split('=');
                        string itemKey = keyValue[0].ToString();
                        string itemValue = JoinValue(keyValue);
                        if (!dic.ContainsKey(itemKey))
                        {
                            dic.Add(itemKey, itemValue);
                        }
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// 取出等号后面的值，值中含有等号时重新拼接
        /// </summary>
        private string JoinValue(string[] keyValue)
        {
            string value;
            // Splitting on = gave the key plus the value pieces; two elements mean the value had
            // no =, otherwise the pieces from index 1 are rejoined with =, so b, x, y gives x=y=
            // and the trim leaves x=y.
            if (keyValue.Length == 2)
            {
                value = keyValue[1];
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 1; i < keyValue.Length; i++)
                {
                    sb.Append(keyValue[i]).Append("=");
                }
                value = sb.ToString().TrimEnd('=');
            }
            return value;
        }

        /// <summary>
        /// 解析提交数据，得到普通字段与上传字段
        /// </summary>
        public bool ParsePostData(string postDataStr)
        {
            // Results are appended to PostData and UploadDic without clearing them first, so
            // parsing the same body twice adds its plain fields twice.
            try
            {
                string boundary = "";
                string boundaryHead = "Content-Type: multipart/form-data; boundary=";
                // An explicit Content-Type header supplies the boundary as the text up to the next
                // carriage return, prefixed with --, so boundary=abc123\r\n gives --abc123.
                if (postDataStr.Contains(boundaryHead))
                {
                    int start = postDataStr.IndexOf(boundaryHead) + boundaryHead.Length;
                    // If no \r follows, IndexOf returns -1 and Substring throws, which the catch
                    // turns into false.
                    int end = postDataStr.IndexOf("\r", start);
                    boundary = postDataStr.Substring(start, end - start);
                    if (boundary != "")
                    {
                        boundary = "--" + boundary;
                    }
                }
                else
                {
                    // Without a header, the first run of 3 to 30 dashes followed by 10 to 40
                    // letters or digits is taken as the boundary, for example ------abcdef123456;
                    // no match means the body is read as urlencoded.
                    boundary = Regex.Match(postDataStr, "-{3,30}[a-zA-Z0-9]{10,40}").Value;
                }
                if (!string.IsNullOrEmpty(boundary))
                {
                    // File-loop blocks are cut out of the body before splitting. The label after
                    // the colon becomes the UploadDic key, and the name of the part whose filename
                    // is the local-path placeholder becomes its field, with start number 0.
                    if (postDataStr.Contains("{本地文件循环"))
                    {
                        Regex loopReg = new Regex("{本地文件循环:(.*?)}[\\s\\S]*?{/本地文件循环}");
                        MatchCollection matches = loopReg.Matches(postDataStr);
                        foreach (Match match in matches)
                        {
                            postDataStr = postDataStr.Replace(match.Groups[0].Value, "");
                            string labelName = match.Groups[1].Value;
                            Match fieldMatch = Regex.Match(match.Groups[0].Value, "name=\"(.*?)\"; filename=\"\\[本地文件路径\\]\"");
                            if (fieldMatch.Success)
                            {
                                string fieldName = fieldMatch.Groups[1].Value;
                                if (!_UploadDic.ContainsKey(labelName))
                                {
                                    _UploadDic.Add(labelName, new KeyValuePair<string, int>(fieldName, 0));
                                }
                            }
                        }
                    }
                    // Splitting on the boundary gives one part per form field plus leading and
                    // trailing fragments, which do not match the field pattern below and are
                    // ignored.
                    string[] parts = Regex.Split(postDataStr, boundary);
                    foreach (string part in parts)
                    {
                        // The first group runs lazily from name=" to a quote followed by two
                        // whitespace characters, normally \r\n, and the rest of the part is the
                        // value. For a file part written name="f"; filename="x", the group becomes
                        // f"; filename="x, which is why the name is cut at the first quote below.
                        Match match = Regex.Match(part, "form-data; name=\"(.*?)\"\\s{2}([\\s\\S]*?)$");
                        if (match.Success)
                        {
                            string fieldName;
                            // An empty filename makes the field name its own label, while a
                            // non-empty filename becomes the label, so name="f"; filename="[Pic]"
                            // maps label [Pic] to field f; plain fields keep the raw name and a
                            // value trimmed of surrounding whitespace and line breaks.
                            if (part.Contains("filename=\"\""))
                            {
                                fieldName = match.Groups[1].Value.Substring(0, match.Groups[1].Value.IndexOf("\""));
                                if (!_UploadDic.ContainsKey(fieldName))
                                {
                                    _UploadDic.Add(fieldName, new KeyValuePair<string, int>(fieldName, 0));
                                }
                            }
                            else if (part.Contains("filename=\""))
                            {
                                fieldName = match.Groups[1].Value.Substring(0, match.Groups[1].Value.IndexOf("\""));
                                string labelName = Text.GetInsideStr(part, "filename=\"", "\"");
                                if (!_UploadDic.ContainsKey(labelName))
                                {
                                    _UploadDic.Add(labelName, new KeyValuePair<string, int>(fieldName, 0));
                                }
                            }
                            else
                            {
                                _PostData.Add(new KeyValuePair<string, string>(match.Groups[1].Value, match.Groups[2].Value.Trim()));
                            }
                        }
                    }
                }
                else
                {
                    // Without a boundary the body is read as urlencoded; unlike
                    // AnalyzeContentPost, every repeated key is kept, in order.
                    string[] keyValue;
                    if (postDataStr.Contains("&"))
                    {
                        foreach (string item in postDataStr.Split('&'))
                        {
                            if (item.Contains("="))
                            {
                                keyValue = item.Split('=');
                                string itemKey = keyValue[0].ToString();
                                string itemValue = JoinValue(keyValue);
                                _PostData.Add(new KeyValuePair<string, string>(itemKey, itemValue));
                            }
                        }
                    }
                    else if (postDataStr.Contains("="))
                    {
                        keyValue = postDataStr.Split('=');
                        if (keyValue.Length == 2)
                        {
                            _PostData.Add(new KeyValuePair<string, string>(keyValue[0], keyValue[1]));
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                _information = ex.Message + ex.StackTrace;
                return false;
            }
        }

        /// <summary>
        /// 创建模块配置代码
        /// </summary>
        /// <returns></returns>
        private string CreateModuleXml()
        {
            try
            {
                // Elements are appended in a fixed order; ReadFile_xml looks them up by name, so
                // order matters only for repeated elements, which are read back in document order.
                XmlDocument xmlDoc = Xml.CreateXmlDocument();
                XmlElement root = xmlDoc.DocumentElement;
                XmlElement XE;//基本节点
                XE = xmlDoc.CreateElement("CmsVersion");
                XE.InnerText = _CmsVersion;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("CmsName");
                XE.InnerText = _CmsName;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("LoginUrl");
                XE.InnerText = _LoginUrl;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("LoginRefer");
                XE.InnerText = _LoginRefer;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("LoginImgUrl");
                XE.InnerText = _LoginImgUrl;
                root.AppendChild(XE);
                // Null arrays are skipped so no empty element is written, and each string becomes
                // an element of its own.
                if (_LoginErrInfo != null)
                {
                    foreach (string item in _LoginErrInfo)
                    {
                        XE = xmlDoc.CreateElement("LoginErrInfo");
                        XE.InnerText = item;
                        root.AppendChild(XE);
                    }
                }
                if (_LoginSuccessInfo != null)
                {
                    foreach (string item in _LoginSuccessInfo)
                    {
                        XE = xmlDoc.CreateElement("LoginSuccessInfo");
                        XE.InnerText = item;
                        root.AppendChild(XE);
                    }
                }
                if (_LoginImgErrInfo != null)
                {
                    foreach (string item in _LoginImgErrInfo)
                    {
                        XE = xmlDoc.CreateElement("LoginImgErrInfo");
                        XE.InnerText = item;
                        root.AppendChild(XE);
                    }
                }
                foreach (KeyValuePair<string, string> item in _LoginPost)
                {
                    XE = xmlDoc.CreateElement("LoginPost");
                    XE.SetAttribute("Key", item.Key);
                    XE.SetAttribute("Value", item.Value);
                    root.AppendChild(XE);
                }
                XE = xmlDoc.CreateElement("RefreshUrl");
                XE.InnerText = _RefreshUrl;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("RefreshRefer");
                XE.InnerText = _RefreshRefer;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("RefreshStart");
                XE.InnerText = _RefreshStart;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("RefreshEnd");
                XE.InnerText = _RefreshEnd;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("RefreshRegex");
                XE.InnerText = _RefreshRegex;
                root.AppendChild(XE);
                // HashDic values are saved through Title, Address, Tag, Remark and IsEnabled under
                // HashUrl, HashRefer, HashStart, HashEnd and OnlyOnce, the order in which
                // ReadFile_xml passes them to the ResourceInfo constructor.
                foreach (KeyValuePair<string, ResourceInfo> item in _HashDic)
                {
                    XE = xmlDoc.CreateElement("HashDic");
                    XE.SetAttribute("Name", item.Key);
                    XE.SetAttribute("HashUrl", item.Value.Title);
                    XE.SetAttribute("HashRefer", item.Value.Address);
                    XE.SetAttribute("HashStart", item.Value.Tag);
                    XE.SetAttribute("HashEnd", item.Value.Remark);
                    XE.SetAttribute("OnlyOnce", item.Value.IsEnabled.ToString());
                    root.AppendChild(XE);
                }
                XE = xmlDoc.CreateElement("ForceEncoding");
                // ForceEncoding is the only field trimmed before it is saved.
                XE.InnerText = _ForceEncoding.Trim();
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("PostUrl");
                XE.InnerText = _PostUrl;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("PostRefer");
                XE.InnerText = _PostRefer;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("DataPostType");
                XE.InnerText = _DataPostType;
                root.AppendChild(XE);
                foreach(KeyValuePair<string,string> KvPr in _PostData)
                {
                    XE = xmlDoc.CreateElement("PostData");
                    XE.SetAttribute("Key", KvPr.Key);
                    XE.SetAttribute("Value", KvPr.Value);
                    root.AppendChild(XE);
                }
                if (_PostErrInfo != null)
                {
                    foreach (string item in _PostErrInfo)
                    {
                        XE = xmlDoc.CreateElement("PostErrInfo");
                        XE.InnerText = item;
                        root.AppendChild(XE);
                    }
                }
                if (_PostSuccessInfo != null)
                {
                    foreach (string item in _PostSuccessInfo)
                    {
                        XE = xmlDoc.CreateElement("PostSuccessInfo");
                        XE.InnerText = item;
                        root.AppendChild(XE);
                    }
                }
                foreach (KeyValuePair<string, KeyValuePair<string, int>> item in _UploadDic)
                {
                    XE = xmlDoc.CreateElement("UploadDic");
                    XE.SetAttribute("LabelName", item.Key);
                    XE.SetAttribute("FieldName", item.Value.Key);
                    XE.SetAttribute("StartNum", item.Value.Value.ToString());
                    root.AppendChild(XE);
                }
                foreach (ConnectionInfo item in _mixDic)
                {
                    XE = xmlDoc.CreateElement("MixDic");
                    XE.SetAttribute("RefererName", item.Host);
                    XE.SetAttribute("Operation", item.Port);
                    XE.SetAttribute("Value", item.UserName);
                    XE.SetAttribute("Arg", item.Password);
                    root.AppendChild(XE);
                }
                XE = xmlDoc.CreateElement("Memo");
                XE.InnerText = _Memo;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("CopyRightInfo");
                XE.InnerText = _CopyRightInfo;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("CopyRightLink");
                XE.InnerText = _CopyRightLink;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("Password");
                XE.InnerText = _password;
                root.AppendChild(XE);
                XE = xmlDoc.CreateElement("PluginFile");
                // A null plugin name is saved as an empty element, since ReadFile_xml requires
                // PluginFile to exist.
                if (!String.IsNullOrEmpty(_pluginFile))
                {
                    XE.InnerText = _pluginFile;
                }
                else
                {
                    XE.InnerText = "";
                }
                root.AppendChild(XE);


                // Turns display labels back into stored form. For each index, simplified text and
                // then traditional text are replaced by StoredLabels[i] in every attribute value
                // and in the inner text, the reverse of a localized read. The document keeps the
                // normalized values, and all of that text is collected in module for label
                // analysis.
                StringBuilder module = new StringBuilder();
                foreach (XmlNode nd in root.ChildNodes)
                {
                    {
                        foreach (XmlAttribute nd2 in nd.Attributes)
                        {
                            for (int i = 0; i < TagSettings.StoredLabels.Count; i++)
                            {
                                if (nd2.Value != "")
                                {
                                    nd2.Value = nd2.Value.Replace(TagSettings.SimplifiedLabels[i], TagSettings.StoredLabels[i]);
                                }
                                if (nd2.Value != "")
                                {
                                    nd2.Value = nd2.Value.Replace(TagSettings.TraditionalLabels[i], TagSettings.StoredLabels[i]);
                                }
                            }
                            // Values are appended after normalization, one after another with no
                            // separator.
                            module.Append(nd2.Value);
                        }
                        for (int i = 0; i < TagSettings.StoredLabels.Count; i++)
                        {
                            if (nd.InnerText != "")
                            {
                                nd.InnerText = nd.InnerText.Replace(TagSettings.SimplifiedLabels[i], TagSettings.StoredLabels[i]);
                            }
                            if (nd.InnerText != "")
                            {
                                nd.InnerText = nd.InnerText.Replace(TagSettings.TraditionalLabels[i], TagSettings.StoredLabels[i]);
                            }
                        }
                        module.Append(nd.InnerText);
                    }
                }
                //是否包含分类标签
                _HaveSortId = root.OuterXml.Contains("[SortId]");
                // The flags are checked after normalization and before the flag and Labels
                // elements are added, so only the module content itself is searched for the
                // literal tokens.
                XE = xmlDoc.CreateElement("HaveSortId");
                XE.InnerText = this._HaveSortId.ToString();
                root.AppendChild(XE);
                _HaveSortName = root.OuterXml.Contains("[SortName]");
                XE = xmlDoc.CreateElement("HaveSortName");
                XE.InnerText = this._HaveSortName.ToString();
                root.AppendChild(XE);
                _HaveGlobalVar = root.OuterXml.Contains("[GlobalVar]");
                XE = xmlDoc.CreateElement("HaveGlobalVar");
                XE.InnerText = this._HaveGlobalVar.ToString();
                root.AppendChild(XE);
                // Labels come from Globals.AnalyzeLabels over the collected text; every UploadDic
                // key missing from that result is then appended, so upload labels are always
                // listed.
                _labelsList = Globals.AnalyzeLabels(module.ToString());
                //无条件加载标签
                foreach (string item in _UploadDic.Keys)
                {
                    if (!_labelsList.Contains(item))
                    {
                        _labelsList.Add(item);
                    }
                }
                foreach (string item in _labelsList)
                {
                    XE = xmlDoc.CreateElement("Labels");
                    XE.InnerText = item;
                    root.AppendChild(XE);
                }
                // The link, the label and the accounts are written whatever the flag, but
                // ReadFile_xml reads them back only when UseWangPan is present.
                if (_useWangPan)
                {
                    root.SetAttribute("UseWangPan", "");
                }
                root.SetAttribute("WangPanLink", _wangPanLink);
                root.SetAttribute("WangPanLabel", _wangPanLabel);
                foreach (CloudAccount item in _wanPanAccount)
                {
                    XE = xmlDoc.CreateElement("WangPanAccount");
                    XE.SetAttribute("WangPanName", item.ServiceName);
                    XE.SetAttribute("UserName", item.AccessToken);
                    XE.SetAttribute("Password", item.Description);
                    XE.SetAttribute("Appid", item.AppKey);
                    XE.SetAttribute("AppKey", item.AppSecret);
                    XE.SetAttribute("OAuth", item.OAuthInfo);
                    root.AppendChild(XE);
                }
                // The whole document is encrypted with the same key that ReadFile_xml and
                // ReadModuleFile use to decrypt, and PackModule stores the result as module.xml.
                string ReturnStr = Lv.Crypt.EncryptString(xmlDoc.OuterXml, "CZK\u001F*\u0013TN");
                return ReturnStr;
            }
            catch (System.Exception ex)
            {
                // The message is recorded and the exception rethrown, so PackModule's catch
                // returns false.
                _information = ex.Message + ex.StackTrace;
                throw ex;
            }
        }
    }
}
