/*
 * Holds the settings of one crawl job as a flat set of read/write properties: start and step
 * addresses, request values such as cookie, encoding and user agent, extraction rules, and output
 * to web, file or database. It also covers proxy, FTP upload, credentials and per-run limits. Each
 * property is a plain backing field with no checks, so no value is constrained and no related
 * settings are tied together. A new instance holds null strings and lists, false flags, zero
 * numbers and the first member of each enum. Each property carries a DescriptionAttribute whose
 * text can be read through reflection or TypeDescriptor. Validate accepts any state, and Rules
 * returns the same list as ListLabel.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Super.Parse;
using LorlaLor;
using Crawling;

namespace Configuration
{
    /// <summary>
    /// Only the implicit parameterless constructor exists, so an instance starts with every field
    /// at its default value and is filled through the setters one property at a time.
    /// </summary>
    public class JobConfig
    {
        /// <summary>
        /// Whatever the fields hold, the method reports success and leaves message as it came in,
        /// so a caller that branches on the result always takes the valid path.
        /// </summary>
        public bool Validate(ref String message)
        {
            // No field is read here, so null start addresses, zero thread counts or an inverted
            // output time window all pass.
            return true;
        }

        //本机保存数据
        #region

        /// <summary>
        /// 任务名
        /// </summary>
        private string jobName;
        /// <summary>
        /// The description text matches the property name here, but this does not hold for every
        /// property below, so code that looks properties up by description must use each attribute
        /// string exactly as written.
        /// </summary>
        [DescriptionAttribute("JobName")]
        public string JobName
        {
            get
            {
                return jobName;
            }
            set { jobName = value; }
        }


        /// <summary>
        /// 开始地址
        /// </summary>
        private List<string> startAddress;
        /// <summary>
        /// The getter hands out the stored list itself and the setter keeps the caller's reference,
        /// so adding to or clearing the returned list changes this configuration directly; the
        /// value is null until something assigns a list.
        /// </summary>
        [DescriptionAttribute("StartAddress")]
        public List<string> StartAddress
        {
            get
            {
                return startAddress;
            }
            set { startAddress = value; }
        }

        /// <summary>
        /// 迭代地址
        /// </summary>
        private List<Spider.Config.RequestConfig> stepAddresses;
        /// <summary>
        /// The description text is StepAddresss, with three s characters, so a lookup by
        /// description must use that spelling, while code using the property name uses
        /// StepAddresses.
        /// </summary>
        [DescriptionAttribute("StepAddresss")]
        public List<Spider.Config.RequestConfig> StepAddresses
        {
            get
            {
                return stepAddresses;
            }
            set { stepAddresses = value; }
        }

        /// <summary>
        /// Cookie
        /// </summary>
        private string cookie;
        /// <summary>
        /// The whole cookie is kept as one string, null by default, with no parsing or splitting
        /// into name and value pairs.
        /// </summary>
        [DescriptionAttribute("Cookie")]
        public string Cookie
        {
            get
            {
                return cookie;
            }
            set { cookie = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        private string encoding;
        /// <summary>
        /// The encoding is held as a name string, not as an encoding object, and its description
        /// text reads Encdoing, which is the key to use when matching by description.
        /// </summary>
        [DescriptionAttribute("Encdoing")]
        public string Encoding
        {
            get
            {
                return encoding;
            }
            set { encoding = value; }
        }

        /// <summary>
        /// UserAgent
        /// </summary>
        private string userAgent;
        [DescriptionAttribute("UserAgent")]
        public string UserAgent
        {
            get
            {
                return userAgent;
            }
            set { userAgent = value; }
        }


        /// <summary>
        /// 检查URL重复
        /// </summary>
        private bool checkUrlRepeat;
        /// <summary>
        /// Defaults to false on a new instance, so repeated URLs are not checked unless a caller
        /// sets this.
        /// </summary>
        [DescriptionAttribute("CheckUrlRepeat")]
        public bool CheckUrlRepeat
        {
            get
            {
                return checkUrlRepeat;
            }
            set { checkUrlRepeat = value; }
        }

        /// <summary>
        /// 列表标签
        /// </summary>
        private List<Rule> listLabel;
        /// <summary>
        /// The same field also backs the read-only Rules property, so assigning a new list here
        /// changes what Rules returns, and both give null until a list is set.
        /// </summary>
        [DescriptionAttribute("ListLabel")]
        public List<Rule> ListLabel
        {
            get
            {
                return listLabel;
            }
            set { listLabel = value; }
        }

        /// <summary>
        /// 超级提取任务
        /// </summary>
        private SuperJob superJob;
        /// <summary>
        /// The property shares its name with its type SuperJob, which C# allows; inside this class
        /// the name resolves by context, and the value is null until assigned.
        /// </summary>
        [DescriptionAttribute("SuperJob")]
        public SuperJob SuperJob
        {
            get
            {
                return superJob;
            }
            set { superJob = value; }
        }

        /// <summary>
        /// 备用
        /// </summary>
        private string bak;
        /// <summary>
        /// A free string slot, null by default, with no format imposed by this class.
        /// </summary>
        [DescriptionAttribute("Bak")]
        public string Bak
        {
            get
            {
                return bak;
            }
            set { bak = value; }
        }

        /// <summary>
        /// 分类标签
        /// </summary>
        private List<string> sortLabel;
        [DescriptionAttribute("SortLabel")]
        public List<string> SortLabel
        {
            get
            {
                return sortLabel;
            }
            set { sortLabel = value; }
        }

        /// <summary>
        /// 循环时新增记录
        /// </summary>
        private bool loopAddNewRecord;
        /// <summary>
        /// Works alongside LoopJoinCode below and FillLoopWithFirst further down; nothing here
        /// requires these three values to be set together or consistently.
        /// </summary>
        [DescriptionAttribute("LoopAddNewRecord")]
        public bool LoopAddNewRecord
        {
            get
            {
                return loopAddNewRecord;
            }
            set { loopAddNewRecord = value; }
        }

        /// <summary>
        /// 循环时外键
        /// </summary>
        private string loopJoinCode;
        [DescriptionAttribute("LoopJoinCode")]
        public string LoopJoinCode
        {
            get
            {
                return loopJoinCode;
            }
            set { loopJoinCode = value; }
        }

        /// <summary>
        /// Web输出
        /// </summary>
        private bool useWebOutput;
        /// <summary>
        /// UseWebOutput and UseFileOut are independent flags, so both may be true, or both false,
        /// and no rule in this class picks between them.
        /// </summary>
        [DescriptionAttribute("UseWebOutput")]
        public bool UseWebOutput
        {
            get
            {
                return useWebOutput;
            }
            set { useWebOutput = value; }
        }

        /// <summary>
        /// 文件输出
        /// </summary>
        private bool useFileOut;
        [DescriptionAttribute("UseFileOut")]
        public bool UseFileOut
        {
            get
            {
                return useFileOut;
            }
            set { useFileOut = value; }
        }

        /// <summary>
        /// web输出设置
        /// </summary>
        private List<CalleTec.Old.JobWebPost> jobWebPosts;
        /// <summary>
        /// Holds a reference to a list of web post settings, null by default; having WebOutType or
        /// UseWebOutput set does not create or fill this list.
        /// </summary>
        [DescriptionAttribute("JobWebPosts")]
        public List<CalleTec.Old.JobWebPost> JobWebPosts
        {
            get
            {
                return jobWebPosts;
            }
            set { jobWebPosts = value; }
        }

        /// <summary>
        /// WebOutType
        /// </summary>
        [DescriptionAttribute("EWebOutType")]
        public enum EWebOutType
        {
            /// <summary>
            /// The members take implicit values 0 to 3 in declaration order, so Post has value 0
            /// and is what WebOutType holds on a new instance; inserting or reordering members
            /// shifts these numbers for anything that stores them as integers.
            /// </summary>
            Post,
            Get,
            Custom,
            Plugin,
        }

        /// <summary>
        /// Web输出类型
        /// </summary>
        private EWebOutType webOutType;
        /// <summary>
        /// Starts as Post, value 0, even when UseWebOutput is false, so reading this property alone
        /// does not tell whether web output is on.
        /// </summary>
        [DescriptionAttribute("WebOutType")]
        public EWebOutType WebOutType
        {
            get
            {
                return webOutType;
            }
            set { webOutType = value; }
        }

        /// <summary>
        /// 文件输出格式
        /// </summary>
        [DescriptionAttribute("EFileType")]
        public enum EFileType
        {
            /// <summary>
            /// Values run 0 to 6 in order, for example Txt is 0, Csv is 3 and Sql is 6, and Txt is
            /// the default because it has value 0.
            /// </summary>
            Txt,
            Html,
            Xml,
            Csv,
            Excel,
            Access,
            Sql
        }
        /// <summary>
        /// 文件输出类型
        /// </summary>
        private EFileType fileType;
        /// <summary>
        /// Holds Txt on a new instance whether or not UseFileOut is set, so file output settings
        /// read as Txt text unless changed.
        /// </summary>
        [DescriptionAttribute("FileType")]
        public EFileType FileType
        {
            get
            {
                return fileType;
            }
            set { fileType = value; }
        }

        /// <summary>
        /// 保存路径
        /// </summary>
        private string fileSavePath;
        /// <summary>
        /// Stored as given, null by default; the class does not check that the path exists or is
        /// well formed.
        /// </summary>
        [DescriptionAttribute("FileSavePath")]
        public string FileSavePath
        {
            get
            {
                return fileSavePath;
            }
            set { fileSavePath = value; }
        }

        /// <summary>
        /// 输出模板
        /// </summary>
        private string fileTemplate;
        [DescriptionAttribute("FileTemplate")]
        public string FileTemplate
        {
            get
            {
                return fileTemplate;
            }
            set { fileTemplate = value; }
        }

        /// <summary>
        /// 文件名类型
        /// </summary>
        private string fileNameType;
        /// <summary>
        /// Kept as a free string rather than an enum, and its description text is FilenNameType,
        /// which a description lookup must match exactly.
        /// </summary>
        [DescriptionAttribute("FilenNameType")]
        public string FileNameType
        {
            get
            {
                return fileNameType;
            }
            set { fileNameType = value; }
        }

        /// <summary>
        /// 数据库连接
        /// </summary>
        private List<string> jobDatabases;
        /// <summary>
        /// A list of strings kept by reference, null until assigned; this class does not parse or
        /// open the entries.
        /// </summary>
        [DescriptionAttribute("JobDatabases")]
        public List<string> JobDatabases
        {
            get
            {
                return jobDatabases;
            }
            set { jobDatabases = value; }
        }

        /// <summary>
        /// 数据切换
        /// </summary>
        private List<string> dataSwitching;
        [DescriptionAttribute("DataSwitching")]
        public List<string> DataSwitching
        {
            get
            {
                return dataSwitching;
            }
            set { dataSwitching = value; }
        }

        /// <summary>
        /// 采集线程数
        /// </summary>
        private int spiderThreadNum;
        /// <summary>
        /// Any int is accepted, so zero, the default, and negative counts pass through to whatever
        /// reads this value.
        /// </summary>
        [DescriptionAttribute("SpiderThreadNum")]
        public int SpiderThreadNum
        {
            get
            {
                return spiderThreadNum;
            }
            set { spiderThreadNum = value; }
        }

        /// <summary>
        /// 采集间隔时间
        /// </summary>
        private int spiderTimeInterval;
        /// <summary>
        /// Stored as a bare int, zero by default; the unit and any lower bound are left to the code
        /// that reads it.
        /// </summary>
        [DescriptionAttribute("SpiderTimeInterval")]
        public int SpiderTimeInterval
        {
            get
            {
                return spiderTimeInterval;
            }
            set { spiderTimeInterval = value; }
        }

        /// <summary>
        /// 输出线程
        /// </summary>
        private int outThreadNum;
        [DescriptionAttribute("OutThreadNum")]
        public int OutThreadNum
        {
            get
            {
                return outThreadNum;
            }
            set { outThreadNum = value; }
        }

        /// <summary>
        /// 输出时间起始
        /// </summary>
        private int outTimeStart;
        /// <summary>
        /// OutTimeStart and OutTimeEnd are separate ints with no check that start is at most end,
        /// so a start of 10 with an end of 5 is stored without complaint.
        /// </summary>
        [DescriptionAttribute("OutTimeStart")]
        public int OutTimeStart
        {
            get
            {
                return outTimeStart;
            }
            set { outTimeStart = value; }
        }

        /// <summary>
        /// 输出时间结束
        /// </summary>
        private int outTimeEnd;
        [DescriptionAttribute("OutTimeEnd")]
        public int OutTimeEnd
        {
            get
            {
                return outTimeEnd;
            }
            set { outTimeEnd = value; }
        }

        /// <summary>
        /// 插件
        /// </summary>
        private string plugin;
        /// <summary>
        /// Separate from PhpPlugin further down; setting one does not affect the other.
        /// </summary>
        [DescriptionAttribute("Plugin")]
        public string Plugin
        {
            get
            {
                return plugin;
            }
            set { plugin = value; }
        }

        /// <summary>
        /// 代理类型
        /// </summary>
        private LorlaLor.EProxyType proxyType;
        /// <summary>
        /// A new instance holds the EProxyType member with value 0, since enum fields default to
        /// zero.
        /// </summary>
        [DescriptionAttribute("ProxyType")]
        public LorlaLor.EProxyType ProxyType
        {
            get
            {
                return proxyType;
            }
            set { proxyType = value; }
        }

        /// <summary>
        /// 代理服务器
        /// </summary>
        private string proxyServer;
        [DescriptionAttribute("ProxyServer")]
        public string ProxyServer
        {
            get
            {
                return proxyServer;
            }
            set { proxyServer = value; }
        }

        /// <summary>
        /// 代理端口
        /// </summary>
        private int proxyPort;
        /// <summary>
        /// Any int is kept, including values outside the 0 to 65535 range of TCP ports; a new
        /// instance holds 0.
        /// </summary>
        [DescriptionAttribute("ProxyPort")]
        public int ProxyPort
        {
            get
            {
                return proxyPort;
            }
            set { proxyPort = value; }
        }

        /// <summary>
        /// 代理用户名
        /// </summary>
        private string proxyUsername;
        [DescriptionAttribute("ProxyUsername")]
        public string ProxyUsername
        {
            get
            {
                return proxyUsername;
            }
            set { proxyUsername = value; }
        }

        /// <summary>
        /// 代理密码
        /// </summary>
        private string proxyPassword;
        /// <summary>
        /// The password is stored and returned as an ordinary string exactly as set, with no
        /// transformation in this class.
        /// </summary>
        [DescriptionAttribute("ProxyPassword")]
        public string ProxyPassword
        {
            get
            {
                return proxyPassword;
            }
            set { proxyPassword = value; }
        }

        /// <summary>
        /// 基本文件目录
        /// </summary>
        private string baseFileDir;
        [DescriptionAttribute("BaseFileDir")]
        public string BaseFileDir
        {
            get
            {
                return baseFileDir;
            }
            set { baseFileDir = value; }
        }

        /// <summary>
        /// 文件上传域
        /// </summary>
        private string fileUploadDomain;
        [DescriptionAttribute("FileUploadDomain")]
        public string FileUploadDomain
        {
            get
            {
                return fileUploadDomain;
            }
            set { fileUploadDomain = value; }
        }

        /// <summary>
        /// 异步下载文件
        /// </summary>
        private bool downFileAsync;
        /// <summary>
        /// The description text is DownFileAsy, shorter than the property name, so a
        /// description-based match must use that text.
        /// </summary>
        [DescriptionAttribute("DownFileAsy")]
        public bool DownFileAsync
        {
            get
            {
                return downFileAsync;
            }
            set { downFileAsync = value; }
        }

        /// <summary>
        /// 使用Ftp
        /// </summary>
        private bool useFtp;
        /// <summary>
        /// UseFtp is a plain flag; FtpServer, FtpPort and the other FTP fields below stay as set,
        /// or null and zero, whether this is true or false.
        /// </summary>
        [DescriptionAttribute("UseFtp")]
        public bool UseFtp
        {
            get
            {
                return useFtp;
            }
            set { useFtp = value; }
        }

        /// <summary>
        /// FtpServer
        /// </summary>
        private string ftpServer;
        [DescriptionAttribute("FtpServer")]
        public string FtpServer
        {
            get
            {
                return ftpServer;
            }
            set { ftpServer = value; }
        }

        /// <summary>
        /// FtpPort
        /// </summary>
        private int ftpPort;
        /// <summary>
        /// Defaults to 0 like every int field here, and any int is accepted.
        /// </summary>
        [DescriptionAttribute("FtpPort")]
        public int FtpPort
        {
            get
            {
                return ftpPort;
            }
            set { ftpPort = value; }
        }

        /// <summary>
        /// FtpPassiveMode
        /// </summary>
        private bool ftpPassiveMode;
        [DescriptionAttribute("FtpPassiveMode")]
        public bool FtpPassiveMode
        {
            get
            {
                return ftpPassiveMode;
            }
            set { ftpPassiveMode = value; }
        }

        /// <summary>
        /// FtpUserName
        /// </summary>
        private string ftpUserName;
        [DescriptionAttribute("FtpUserName")]
        public string FtpUserName
        {
            get
            {
                return ftpUserName;
            }
            set { ftpUserName = value; }
        }

        /// <summary>
        /// FtpPassword
        /// </summary>
        private string ftpPassword;
        [DescriptionAttribute("FtpPassword")]
        public string FtpPassword
        {
            get
            {
                return ftpPassword;
            }
            set { ftpPassword = value; }
        }

        /// <summary>
        /// FtpBaseDir
        /// </summary>
        private string ftpBaseDir;
        [DescriptionAttribute("FtpBaseDir")]
        public string FtpBaseDir
        {
            get
            {
                return ftpBaseDir;
            }
            set { ftpBaseDir = value; }
        }

        /// <summary>
        /// FtpUploadFrist
        /// </summary>
        private bool ftpUploadFirst;
        /// <summary>
        /// The description text is FtpUploadFrist while the property is FtpUploadFirst, so lookups
        /// by description and by name use different spellings.
        /// </summary>
        [DescriptionAttribute("FtpUploadFrist")]
        public bool FtpUploadFirst
        {
            get
            {
                return ftpUploadFirst;
            }
            set { ftpUploadFirst = value; }
        }

        /// <summary>
        /// DeleteFileAfterUpload
        /// </summary>
        private bool deleteFileAfterUpload;
        [DescriptionAttribute("DeleteFileAfterUpload")]
        public bool DeleteFileAfterUpload
        {
            get
            {
                return deleteFileAfterUpload;
            }
            set { deleteFileAfterUpload = value; }
        }

        /// <summary>
        /// NotWebOutIfFileNoDownLoad
        /// </summary>
        private bool notWebOutIfFileNoDownLoad;
        [DescriptionAttribute("NotWebOutIfFileNoDownLoad")]
        public bool NotWebOutIfFileNoDownLoad
        {
            get
            {
                return notWebOutIfFileNoDownLoad;
            }
            set { notWebOutIfFileNoDownLoad = value; }
        }

        /// <summary>
        /// UseCredentials
        /// </summary>
        private bool useCredentials;
        /// <summary>
        /// The credential user name, password and domain below are kept regardless of this flag, so
        /// turning it off does not clear them.
        /// </summary>
        [DescriptionAttribute("UseCredentials")]
        public bool UseCredentials
        {
            get
            {
                return useCredentials;
            }
            set { useCredentials = value; }
        }

        /// <summary>
        /// CredentialsUserName
        /// </summary>
        private string credentialsUserName;
        [DescriptionAttribute("CredentialsUserName")]
        public string CredentialsUserName
        {
            get
            {
                return credentialsUserName;
            }
            set { credentialsUserName = value; }
        }

        /// <summary>
        /// CredentialsPassword
        /// </summary>
        private string credentialsPassword;
        [DescriptionAttribute("CredentialsPassword")]
        public string CredentialsPassword
        {
            get
            {
                return credentialsPassword;
            }
            set { credentialsPassword = value; }
        }

        /// <summary>
        /// CredentialsDomain
        /// </summary>
        private string credentialsDomain;
        [DescriptionAttribute("CredentialsDomain")]
        public string CredentialsDomain
        {
            get
            {
                return credentialsDomain;
            }
            set { credentialsDomain = value; }
        }

        /// <summary>
        /// MaxSpiderPerNum
        /// </summary>
        private int maxSpiderPerNum;
        /// <summary>
        /// Like MaxOutPerNum, this is a bare int with no minimum or maximum, and it is zero on a
        /// new instance.
        /// </summary>
        [DescriptionAttribute("MaxSpiderPerNum")]
        public int MaxSpiderPerNum
        {
            get
            {
                return maxSpiderPerNum;
            }
            set { maxSpiderPerNum = value; }
        }

        /// <summary>
        /// MaxOutPerNum
        /// </summary>
        private int maxOutPerNum;
        [DescriptionAttribute("MaxOutPerNum")]
        public int MaxOutPerNum
        {
            get
            {
                return maxOutPerNum;
            }
            set { maxOutPerNum = value; }
        }

        /// <summary>
        /// Id
        /// </summary>
        private string jobId;
        [DescriptionAttribute("JobId")]
        public string JobId
        {
            get
            {
                return jobId;
            }
            set { jobId = value; }
        }

        /// <summary>
        /// UrlId
        /// </summary>
        private string urlId;
        [DescriptionAttribute("UrlId")]
        public string UrlId
        {
            get
            {
                return urlId;
            }
            set { urlId = value; }
        }

        /// <summary>
        /// 本次文件下载张数
        /// </summary>
        private int maxDownload;
        /// <summary>
        /// An int count, zero by default, with no link to DownloadSegments or DownFileAsync
        /// enforced here.
        /// </summary>
        [DescriptionAttribute("MaxDownload")]
        public int MaxDownload
        {
            get
            {
                return maxDownload;
            }
            set { maxDownload = value; }
        }

        /// <summary>
        /// URL重复次数
        /// </summary>
        private int urlRepeat;
        /// <summary>
        /// Holds a number, unlike the CheckUrlRepeat flag above; the two are stored independently
        /// and neither changes the other.
        /// </summary>
        [DescriptionAttribute("UrlRepeat")]
        public int UrlRepeat
        {
            get
            {
                return urlRepeat;
            }
            set { urlRepeat = value; }
        }

        /// <summary>
        /// SignSucessIfAllPost
        /// </summary>
        private bool signSuccessIfAllPost;
        /// <summary>
        /// The property is SignSuccessIfAllPost but its description text is SignSucessIfAllPost,
        /// which a description lookup must match exactly.
        /// </summary>
        [DescriptionAttribute("SignSucessIfAllPost")]
        public bool SignSuccessIfAllPost
        {
            get
            {
                return signSuccessIfAllPost;
            }
            set { signSuccessIfAllPost = value; }
        }

        /// <summary>
        /// ForbidDataDelete
        /// </summary>
        private bool forbidDataDelete;
        [DescriptionAttribute("ForbidDataDelete")]
        public bool ForbidDataDelete
        {
            get
            {
                return forbidDataDelete;
            }
            set { forbidDataDelete = value; }
        }

        /// <summary>
        /// ImageWater
        /// </summary>
        private Lv.ImageWater.ImageWater imageWater;
        /// <summary>
        /// Holds a reference to an ImageWater object, null by default; the object is not copied, so
        /// changes made through this reference are visible to every holder of it.
        /// </summary>
        [DescriptionAttribute("ImageWater")]
        public Lv.ImageWater.ImageWater ImageWater
        {
            get
            {
                return imageWater;
            }
            set { imageWater = value; }
        }

        /// <summary>
        /// 下载分段
        /// </summary>
        private int downloadSegments;
        /// <summary>
        /// Any int is stored, zero by default, and nothing here relates it to MaxDownload.
        /// </summary>
        [DescriptionAttribute("DownloadSegments")]
        public int DownloadSegments
        {
            get
            {
                return downloadSegments;
            }
            set { downloadSegments = value; }
        }

        /// <summary>
        /// 插件
        /// </summary>
        private string phpPlugin;
        /// <summary>
        /// A separate string from Plugin above, null by default, with its own description text
        /// PhpPlugin.
        /// </summary>
        [DescriptionAttribute("PhpPlugin")]
        public string PhpPlugin
        {
            get
            {
                return phpPlugin;
            }
            set { phpPlugin = value; }
        }

        /// <summary>
        /// FillLoopWithFirst
        /// </summary>
        private bool fillLoopWithFirst;
        [DescriptionAttribute("FillLoopWithFirst")]
        public bool FillLoopWithFirst
        {
            get
            {
                return fillLoopWithFirst;
            }
            set { fillLoopWithFirst = value; }
        }

        /// <summary>
        /// 直接数据库输出
        /// </summary>
        private bool directDatabaseOut;
        /// <summary>
        /// DirectDatabaseOut is a flag independent of UseWebOutput, UseFileOut and JobDatabases;
        /// this class does not require a database entry when it is true.
        /// </summary>
        [DescriptionAttribute("DirectDatabaseOut")]
        public bool DirectDatabaseOut
        {
            get
            {
                return directDatabaseOut;
            }
            set { directDatabaseOut = value; }
        }

        /// <summary>
        /// A getter-only view of the same listLabel field that ListLabel exposes, so the two names
        /// always return the same list reference, or both null. Assignment has to go through
        /// ListLabel.
        /// </summary>
        public List<Rule> Rules
        {
            get
            {
                // Returns the stored reference, not a copy, so edits made through Rules show up
                // through ListLabel as well.
                return listLabel;
            }
        }

        #endregion
    }
}
