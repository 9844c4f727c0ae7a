/*
 * Holds the settings of one crawl job as plain properties. These cover start and extra URLs,
 * request items, parse rules and a SuperJob, proxy, cookie and browser options, output file and
 * web-post targets, limits such as depth, pages, delay, retries and threads, and many flags. No
 * property validates or transforms its value: each getter returns exactly what was last set, and
 * unset members keep their type default of null, false or 0. The job classes in App.Databases hand
 * out a CrawlJob through LJob, and ActiveRules reads the same list as Rules.
 */
using System.Collections.Generic;
using System.Web;
using App.Databases;

using System.Xml.Serialization;

using System.Data;
using Super.Parse;
using CalleTec;
using CalleTec.Old;
using Super;
using Super.DatabaseUI;

namespace App.Ui
{
    public class CrawlJob
    {
        private string startUrl;
        private List<string> extraUrls;
        private List<SpiderModels.HttpRequestConfig> items;
        private string searchKeyword;
        private string title;
        private string description;
        private bool isEnabled;
        private List<Super.Parse.Rule> rules;
        private Super.Parse.SuperJob parseJob;
        private string outputName;
        private List<string> keywords;
        private bool useProxy;
        private string proxyHost;
        private bool useCookies;
        private bool allowRedirects;
        private List<JobWebPost> webPosts;
        private Configuration.JobConfig.EWebOutType webOutputType;
        private Configuration.JobConfig.EFileType fileType;
        private string filePath;
        private string fileName;
        private string template;
        private string separator;
        private List<string> headers;
        private List<string> footers;
        private int maxDepth;
        private int maxPages;
        private int delayMs;
        private int retries;
        private int threadCount;
        private string proxyUser;
        private LorlaLor.EProxyType proxyType;
        private string proxyPassword;
        private int proxyPort;
        private string userAgent;
        private string referer;
        private string cookie;
        private string charset;
        private bool showBrowser;
        private bool saveImages;
        private string imageFolder;
        private int imageQuality;
        private bool compress;
        private string connectionString;
        private string startMarker;
        private string endMarker;

        private bool clearOld;
        private bool skipDuplicates;
        private bool logVerbose;
        private bool retryOnError;
        /// <summary>
        /// Email, Region and Language are plain strings that stay null until set.
        /// </summary>
        private string email;
        private string region;
        private string language;

        private int priority;
        private int timeout;
        private string tag;
        private string notes;

        private int batchSize;
        private int port;
        private bool isActive;
        private bool isPaused;

        private int attempts;
        private string scope;

        private bool enableScripts;
        private bool enableImages;
        private bool enableCss;
        private bool enableJs;
        private bool keepSession;
        private bool followLinks;
        private bool strictMode;
        private string loginUrl;
        private bool isDebug;

        /// <summary>
        /// Static, so one value is shared by every CrawlJob instead of being stored per job.
        /// </summary>
        public static string BuildStamp;

        /// <summary>
        /// Auto-property with its own storage, so setting StartUrl leaves the startUrl field
        /// untouched, and the reverse.
        /// </summary>
        public string StartUrl { get; set; }

        /// <summary>
        /// Auto-property whose getter hands back the stored list itself, so adding to it changes
        /// this job; it is null until assigned.
        /// </summary>
        public List<string> ExtraUrls { get; set; }

        /// <summary>
        /// Auto-property holding its own list reference, separate from the items field; mutating
        /// the returned list mutates the list this job holds.
        /// </summary>
        public List<SpiderModels.HttpRequestConfig> Items { get; set; }

        /// <summary>
        /// Wraps searchKeyword directly; null stays null, and an empty string is kept as is.
        /// </summary>
        public string SearchKeyword
        {
            get
            {
                return this.searchKeyword;
            }

            set
            {
                this.searchKeyword = value;
            }
        }

        /// <summary>
        /// Title and Description are auto-properties and are not tied to the title and description
        /// fields above.
        /// </summary>
        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// False on a new instance until a caller sets it.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return this.isEnabled;
            }

            set
            {
                this.isEnabled = value;
            }
        }

        /// <summary>
        /// Stores the caller's list reference without copying; ActiveRules returns this same list,
        /// so a rule added through either one is seen by both.
        /// </summary>
        public List<Super.Parse.Rule> Rules
        {
            get
            {
                return this.rules;
            }

            set
            {
                this.rules = value;
            }
        }

        /// <summary>
        /// Rules and ParseJob are stored independently; setting one does not update the other.
        /// </summary>
        public Super.Parse.SuperJob ParseJob
        {
            get
            {
                return this.parseJob;
            }

            set
            {
                this.parseJob = value;
            }
        }

        /// <summary>
        /// Stored verbatim, with no path or extension handling in this class.
        /// </summary>
        public string OutputName
        {
            get
            {
                return this.outputName;
            }

            set
            {
                this.outputName = value;
            }
        }

        /// <summary>
        /// Separate from SearchKeyword: this is a list and that is a single string, and neither is
        /// derived from the other.
        /// </summary>
        public List<string> Keywords
        {
            get
            {
                return this.keywords;
            }

            set
            {
                this.keywords = value;
            }
        }

        /// <summary>
        /// UseProxy is only a flag; ProxyHost, ProxyPort, ProxyUser, ProxyPassword and ProxyType
        /// are stored whether it is true or not.
        /// </summary>
        public bool UseProxy
        {
            get
            {
                return this.useProxy;
            }

            set
            {
                this.useProxy = value;
            }
        }

        public string ProxyHost
        {
            get
            {
                return this.proxyHost;
            }

            set
            {
                this.proxyHost = value;
            }
        }

        /// <summary>
        /// UseCookies and AllowRedirects are auto-properties, stored separately from the useCookies
        /// and allowRedirects fields.
        /// </summary>
        public bool UseCookies
        {
            get;
            set;
        }

        public bool AllowRedirects { get; set; }

        /// <summary>
        /// Returns the stored list, which is null until assigned, so check it before iterating.
        /// </summary>
        public List<JobWebPost> WebPosts
        {
            get
            {
                return this.webPosts;
            }

            set
            {
                this.webPosts = value;
            }
        }

        /// <summary>
        /// Enum-typed settings such as this and FileType default to the member whose value is 0
        /// when never set.
        /// </summary>
        public Configuration.JobConfig.EWebOutType WebOutputType
        {
            get
            {
                return this.webOutputType;
            }

            set
            {
                this.webOutputType = value;
            }
        }

        public Configuration.JobConfig.EFileType FileType
        {
            get
            {
                return this.fileType;
            }

            set
            {
                this.fileType = value;
            }
        }

        /// <summary>
        /// FilePath and FileName are kept apart and are not combined anywhere in this class.
        /// </summary>
        public string FilePath
        {
            get
            {
                return this.filePath;
            }

            set
            {
                this.filePath = value;
            }
        }

        public string FileName
        {
            get
            {
                return this.fileName;
            }

            set
            {
                this.fileName = value;
            }
        }

        /// <summary>
        /// Returned exactly as set; no substitution happens in this class.
        /// </summary>
        public string Template
        {
            get
            {
                return this.template;
            }

            set
            {
                this.template = value;
            }
        }

        /// <summary>
        /// A null or empty separator is accepted, and no default is supplied.
        /// </summary>
        public string Separator
        {
            get
            {
                return this.separator;
            }

            set
            {
                this.separator = value;
            }
        }

        /// <summary>
        /// Headers and Footers hand out the stored list references, so edits made through the
        /// getter change this job.
        /// </summary>
        public List<string> Headers
        {
            get
            {
                return this.headers;
            }

            set
            {
                this.headers = value;
            }
        }

        public List<string> Footers
        {
            get
            {
                return this.footers;
            }

            set
            {
                this.footers = value;
            }
        }

        /// <summary>
        /// No range checks: MaxDepth, MaxPages, DelayMs, Retries and ThreadCount accept any int,
        /// including 0 and negatives, and all start at 0.
        /// </summary>
        public int MaxDepth
        {
            get
            {
                return this.maxDepth;
            }

            set
            {
                this.maxDepth = value;
            }
        }

        /// <summary>
        /// MaxPages is not compared with MaxDepth, so any pair of values is accepted.
        /// </summary>
        public int MaxPages
        {
            get
            {
                return this.maxPages;
            }

            set
            {
                this.maxPages = value;
            }
        }

        public int DelayMs
        {
            get
            {
                return this.delayMs;
            }

            set
            {
                this.delayMs = value;
            }
        }

        public int Retries
        {
            get
            {
                return this.retries;
            }

            set
            {
                this.retries = value;
            }
        }

        /// <summary>
        /// A value of 0, the default, is stored unchanged; no minimum of one thread is enforced
        /// here.
        /// </summary>
        public int ThreadCount
        {
            get
            {
                return this.threadCount;
            }

            set
            {
                this.threadCount = value;
            }
        }

        public string ProxyUser
        {
            get
            {
                return this.proxyUser;
            }

            set
            {
                this.proxyUser = value;
            }
        }

        /// <summary>
        /// Stored alongside the other proxy settings, with no check that ties it to UseProxy.
        /// </summary>
        public LorlaLor.EProxyType ProxyType
        {
            get
            {
                return this.proxyType;
            }

            set
            {
                this.proxyType = value;
            }
        }

        public string ProxyPassword
        {
            get
            {
                return this.proxyPassword;
            }

            set
            {
                this.proxyPassword = value;
            }
        }

        /// <summary>
        /// Defaults to 0 and is separate from the Port property further down.
        /// </summary>
        public int ProxyPort
        {
            get
            {
                return this.proxyPort;
            }

            set
            {
                this.proxyPort = value;
            }
        }

        /// <summary>
        /// UserAgent, Referer, Cookie and Charset are free-form strings with no default, so each
        /// one is null until set.
        /// </summary>
        public string UserAgent
        {
            get
            {
                return this.userAgent;
            }

            set
            {
                this.userAgent = value;
            }
        }

        public string Referer
        {
            get
            {
                return this.referer;
            }

            set
            {
                this.referer = value;
            }
        }

        public string Cookie
        {
            get
            {
                return this.cookie;
            }

            set
            {
                this.cookie = value;
            }
        }

        public string Charset
        {
            get
            {
                return this.charset;
            }

            set
            {
                this.charset = value;
            }
        }

        /// <summary>
        /// ShowBrowser, SaveImages and Compress are independent flags; setting one changes none of
        /// the others.
        /// </summary>
        public bool ShowBrowser
        {
            get
            {
                return this.showBrowser;
            }

            set
            {
                this.showBrowser = value;
            }
        }

        public bool SaveImages
        {
            get
            {
                return this.saveImages;
            }

            set
            {
                this.saveImages = value;
            }
        }

        /// <summary>
        /// Not cleared when SaveImages is false; both values are kept exactly as set.
        /// </summary>
        public string ImageFolder
        {
            get
            {
                return this.imageFolder;
            }

            set
            {
                this.imageFolder = value;
            }
        }

        /// <summary>
        /// Any int is accepted, with no clamping.
        /// </summary>
        public int ImageQuality
        {
            get
            {
                return this.imageQuality;
            }

            set
            {
                this.imageQuality = value;
            }
        }

        public bool Compress
        {
            get
            {
                return this.compress;
            }

            set
            {
                this.compress = value;
            }
        }

        /// <summary>
        /// Stored per job, separately from the connectionString fields that the database job
        /// classes keep.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return this.connectionString;
            }

            set
            {
                this.connectionString = value;
            }
        }

        /// <summary>
        /// StartMarker and EndMarker are stored independently; nothing checks that both are set or
        /// that they differ.
        /// </summary>
        public string StartMarker
        {
            get
            {
                return this.startMarker;
            }

            set
            {
                this.startMarker = value;
            }
        }

        public string EndMarker
        {
            get
            {
                return this.endMarker;
            }

            set
            {
                this.endMarker = value;
            }
        }

        /// <summary>
        /// ClearOld and SkipDuplicates are independent flags, and both start false.
        /// </summary>
        public bool ClearOld
        {
            get
            {
                return this.clearOld;
            }

            set
            {
                this.clearOld = value;
            }
        }

        public bool SkipDuplicates
        {
            get
            {
                return this.skipDuplicates;
            }

            set
            {
                this.skipDuplicates = value;
            }
        }

        public bool LogVerbose
        {
            get
            {
                return this.logVerbose;
            }

            set
            {
                this.logVerbose = value;
            }
        }

        /// <summary>
        /// Stored apart from Retries and Attempts; setting this flag changes neither count.
        /// </summary>
        public bool RetryOnError
        {
            get
            {
                return this.retryOnError;
            }

            set
            {
                this.retryOnError = value;
            }
        }

        public string Email
        {
            get
            {
                return this.email;
            }

            set
            {
                this.email = value;
            }
        }

        public string Region
        {
            get
            {
                return this.region;
            }

            set
            {
                this.region = value;
            }
        }

        public string Language
        {
            get
            {
                return this.language;
            }

            set
            {
                this.language = value;
            }
        }

        /// <summary>
        /// Priority and Timeout accept any int, and a new job has both at 0.
        /// </summary>
        public int Priority
        {
            get
            {
                return this.priority;
            }

            set
            {
                this.priority = value;
            }
        }

        public int Timeout
        {
            get
            {
                return this.timeout;
            }

            set
            {
                this.timeout = value;
            }
        }

        /// <summary>
        /// Tag and Notes are free text, with no length limit applied here.
        /// </summary>
        public string Tag
        {
            get
            {
                return this.tag;
            }

            set
            {
                this.tag = value;
            }
        }

        public string Notes
        {
            get
            {
                return this.notes;
            }

            set
            {
                this.notes = value;
            }
        }

        /// <summary>
        /// A BatchSize of 0, the default, is kept as is; no minimum is applied.
        /// </summary>
        public int BatchSize
        {
            get
            {
                return this.batchSize;
            }

            set
            {
                this.batchSize = value;
            }
        }

        /// <summary>
        /// Distinct from ProxyPort; the two ports are stored and read separately.
        /// </summary>
        public int Port
        {
            get
            {
                return this.port;
            }

            set
            {
                this.port = value;
            }
        }

        /// <summary>
        /// IsActive and IsPaused are separate booleans, so both can be true at the same time;
        /// nothing here keeps them exclusive.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return this.isActive;
            }

            set
            {
                this.isActive = value;
            }
        }

        public bool IsPaused
        {
            get
            {
                return this.isPaused;
            }

            set
            {
                this.isPaused = value;
            }
        }

        /// <summary>
        /// A plain counter with no increment method in this class, so it changes only when set.
        /// </summary>
        public int Attempts
        {
            get
            {
                return this.attempts;
            }

            set
            {
                this.attempts = value;
            }
        }

        /// <summary>
        /// Free-form string; no set of allowed values is checked.
        /// </summary>
        public string Scope
        {
            get
            {
                return this.scope;
            }

            set
            {
                this.scope = value;
            }
        }

        /// <summary>
        /// EnableScripts and EnableJs are two separate flags; setting one does not mirror into the
        /// other.
        /// </summary>
        public bool EnableScripts
        {
            get
            {
                return this.enableScripts;
            }

            set
            {
                this.enableScripts = value;
            }
        }

        /// <summary>
        /// EnableImages is stored apart from SaveImages, and the two flags are independent.
        /// </summary>
        public bool EnableImages
        {
            get
            {
                return this.enableImages;
            }

            set
            {
                this.enableImages = value;
            }
        }

        public bool EnableCss
        {
            get
            {
                return this.enableCss;
            }

            set
            {
                this.enableCss = value;
            }
        }

        public bool EnableJs
        {
            get
            {
                return this.enableJs;
            }

            set
            {
                this.enableJs = value;
            }
        }

        /// <summary>
        /// KeepSession, FollowLinks and StrictMode are independent flags that start false.
        /// </summary>
        public bool KeepSession
        {
            get
            {
                return this.keepSession;
            }

            set
            {
                this.keepSession = value;
            }
        }

        public bool FollowLinks
        {
            get
            {
                return this.followLinks;
            }

            set
            {
                this.followLinks = value;
            }
        }

        public bool StrictMode
        {
            get
            {
                return this.strictMode;
            }

            set
            {
                this.strictMode = value;
            }
        }

        /// <summary>
        /// Stored as given and not checked against StartUrl or ExtraUrls.
        /// </summary>
        public string LoginUrl
        {
            get
            {
                return this.loginUrl;
            }

            set
            {
                this.loginUrl = value;
            }
        }

        /// <summary>
        /// Kept apart from LogVerbose; each flag is set on its own.
        /// </summary>
        public bool IsDebug
        {
            get
            {
                return this.isDebug;
            }

            set
            {
                this.isDebug = value;
            }
        }

        /// <summary>
        /// Has no setter and returns the rules field itself, so it always equals Rules, and list
        /// edits through it change Rules too.
        /// </summary>
        public List<Super.Parse.Rule> ActiveRules
        {
            get { return this.rules; }
        }
    }
}
