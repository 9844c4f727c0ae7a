/*
 * Gathers the settings of one job in a single mutable object: site name and start URLs, a list of
 * RequestConfig entries, parse rules and a parse job, output, export and log paths, title and
 * content selectors, numeric limits, proxy settings, user name, password and domain, schedule text
 * and state flags. Every public property except ParseRulesReadOnly is a read-write auto-property
 * that stores its value exactly as given. There are no checks and no links between the properties,
 * so keeping them consistent is up to the caller.
 */
using System.Collections.Generic;

namespace Spider.Config {
	public class SpiderJobConfig {
		private string siteName;

		private System.Collections.Generic.List<string> startUrls;

		private System.Collections.Generic.List<RequestConfig> requestConfigs;

		private string outputDirectory;

		private string fileNamePattern;

		private string cookie;

		private bool autoRetry;

		private System.Collections.Generic.List<Super.Parse.Rule> parseRules;

		private Super.Parse.SuperJob parseJob;

		private string charset;

		private System.Collections.Generic.List<string> excludePatterns;

		private bool followLinks;

		private string userAgent;

		private bool saveImages;

		private bool saveHtml;

		private System.Collections.Generic.List<CalleTec.Old.JobWebPost> webPosts;

		private Configuration.JobConfig.EWebOutType webOutType;

		private Configuration.JobConfig.EFileType fileType;

		private string exportPath;

		private string templateName;

		private string logPath;

		private System.Collections.Generic.List<string> titleSelectors;

		private System.Collections.Generic.List<string> contentSelectors;

		private int maxDepth;

		private int threadCount;

		private int delayMs;

		private int retryCount;

		private int timeoutSeconds;

		private string dbConnection;

		private LorlaLor.EProxyType proxyType;

		private string proxyAddress;

		private int proxyPort;

		private string username;

		private string password;

		private string domain;

		private string referer;

		private bool isPaused;

		private bool keepAlive;

		private string method;

		private int priority;

		private bool verbose;

		private string startPattern;

		private string endPattern;

		private string separator;

		private bool parseJson;

		private bool parseXml;

		private bool compress;

		private bool deduplicate;

		private string filterExpression;

		private string scheduleCron;

		private string taskName;

		private int batchSize;

		private int queueLimit;

		private string resultFormat;

		private string outputEncoding;

		private int minLength;

		private int maxLength;

		private bool isRunning;

		private bool isValid;

		private int attempts;

		private string customScript;

		private bool useProxy;

		private bool enabled;

		public string SiteName {
			get;
			set;
		}

		public System.Collections.Generic.List<string> StartUrls {
			get;
			set;
		}

		/// <summary>
		/// The setters of list properties keep the caller's list object itself, so later edits to
		/// that list show through here.
		/// </summary>
		public System.Collections.Generic.List<RequestConfig> RequestConfigs {
			get;
			set;
		}

		public string OutputDirectory {
			get;
			set;
		}

		public string FileNamePattern {
			get;
			set;
		}

		/// <summary>
		/// This Cookie is separate from RequestConfig.Cookie, and nothing here copies one into the
		/// other.
		/// </summary>
		public string Cookie {
			get;
			set;
		}

		public bool AutoRetry {
			get;
			set;
		}

		public System.Collections.Generic.List<Super.Parse.Rule> ParseRules {
			get;
			set;
		}

		public Super.Parse.SuperJob ParseJob {
			get;
			set;
		}

		public string Charset {
			get;
			set;
		}

		public System.Collections.Generic.List<string> ExcludePatterns {
			get;
			set;
		}

		public bool FollowLinks {
			get;
			set;
		}

		public string UserAgent {
			get;
			set;
		}

		public bool SaveImages {
			get;
			set;
		}

		public bool SaveHtml {
			get;
			set;
		}

		public System.Collections.Generic.List<CalleTec.Old.JobWebPost> WebPosts {
			get;
			set;
		}

		public Configuration.JobConfig.EWebOutType WebOutType {
			get;
			set;
		}

		public Configuration.JobConfig.EFileType FileType {
			get;
			set;
		}

		public string ExportPath {
			get;
			set;
		}

		public string TemplateName {
			get;
			set;
		}

		public string LogPath {
			get;
			set;
		}

		public System.Collections.Generic.List<string> TitleSelectors {
			get;
			set;
		}

		public System.Collections.Generic.List<string> ContentSelectors {
			get;
			set;
		}

		/// <summary>
		/// MaxDepth, ThreadCount, DelayMs, RetryCount and TimeoutSeconds take any int, zero and
		/// negatives included, with no range check.
		/// </summary>
		public int MaxDepth {
			get;
			set;
		}

		public int ThreadCount {
			get;
			set;
		}

		public int DelayMs {
			get;
			set;
		}

		public int RetryCount {
			get;
			set;
		}

		public int TimeoutSeconds {
			get;
			set;
		}

		public string DbConnection {
			get;
			set;
		}

		/// <summary>
		/// UseProxy, ProxyType, ProxyAddress and ProxyPort are set independently, so turning
		/// UseProxy off leaves the other three values as they were.
		/// </summary>
		public LorlaLor.EProxyType ProxyType {
			get;
			set;
		}

		public string ProxyAddress {
			get;
			set;
		}

		public int ProxyPort {
			get;
			set;
		}

		public string Username {
			get;
			set;
		}

		public string Password {
			get;
			set;
		}

		public string Domain {
			get;
			set;
		}

		public string Referer {
			get;
			set;
		}

		/// <summary>
		/// IsPaused and IsRunning are independent flags, and nothing here stops both from being
		/// true at once.
		/// </summary>
		public bool IsPaused {
			get;
			set;
		}

		public bool KeepAlive {
			get;
			set;
		}

		/// <summary>
		/// Method is a plain string, unlike RequestConfig.HttpMethod, which uses the
		/// CalleTec.Old.EHttpMethod type.
		/// </summary>
		public string Method {
			get;
			set;
		}

		public int Priority {
			get;
			set;
		}

		public bool Verbose {
			get;
			set;
		}

		public string StartPattern {
			get;
			set;
		}

		public string EndPattern {
			get;
			set;
		}

		public string Separator {
			get;
			set;
		}

		/// <summary>
		/// ParseJson and ParseXml are separate flags and may both be set.
		/// </summary>
		public bool ParseJson {
			get;
			set;
		}

		public bool ParseXml {
			get;
			set;
		}

		public bool Compress {
			get;
			set;
		}

		public bool Deduplicate {
			get;
			set;
		}

		public string FilterExpression {
			get;
			set;
		}

		/// <summary>
		/// ScheduleCron is stored as given, and no cron syntax is checked here.
		/// </summary>
		public string ScheduleCron {
			get;
			set;
		}

		public string TaskName {
			get;
			set;
		}

		public int BatchSize {
			get;
			set;
		}

		public int QueueLimit {
			get;
			set;
		}

		public string ResultFormat {
			get;
			set;
		}

		public string OutputEncoding {
			get;
			set;
		}

		/// <summary>
		/// MinLength, MaxLength, BatchSize and QueueLimit take any int, and nothing here keeps
		/// MinLength at or below MaxLength.
		/// </summary>
		public int MinLength {
			get;
			set;
		}

		public int MaxLength {
			get;
			set;
		}

		public bool IsRunning {
			get;
			set;
		}

		public bool IsValid {
			get;
			set;
		}

		public int Attempts {
			get;
			set;
		}

		public string CustomScript {
			get;
			set;
		}

		public bool UseProxy {
			get;
			set;
		}

		public bool Enabled {
			get;
			set;
		}

		/// <summary>
		/// This property has only a getter, yet it returns the list object held in the parseRules
		/// field itself. Callers can still add or remove rules through it; only the reference
		/// cannot be replaced.
		/// </summary>
		public System.Collections.Generic.List<Super.Parse.Rule> ParseRulesReadOnly {
			get {
				return parseRules;
			}
		}
	}
}
