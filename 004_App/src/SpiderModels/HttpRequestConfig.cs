/*
 * Carries the settings of one HTTP request as plain properties: URL parts, method, body, headers,
 * credentials, cookie, proxy and limits such as timeout, retries and redirects. Each property
 * reads or writes its own field with no validation or cross-checks, so a caller can set values
 * that disagree, such as Post with no body. Defaults come from the field types: strings and
 * Headers are null, numbers are zero and FollowRedirects is false. Method defaults to Get and
 * UrlMode to Direct, because those are the first enum members.
 */
using System.Collections.Generic;
using System.Text;

namespace SpiderModels
{
    public class HttpRequestConfig
    {
        private string baseUrl;
        private string host;
        private string path;
        private string referer;
        private bool followRedirects;
        private HttpRequestConfig.EHttpMethod method;
        private string contentType;
        private string body;
        private int timeoutSeconds;
        private int retryCount;
        /// <summary>
        /// The outer string key is independent of the pair it maps to, so the key and pair.Key can
        /// differ. The getter returns the stored reference, so a change made through one reader is
        /// seen by all.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<string, string>> headers;
        private HttpRequestConfig.EGetUrlType urlMode;
        private string userName;
        private string password;
        private string cookie;
        private string userAgent;
        private string accept;
        private string encoding;
        private string proxyAddress;
        private int proxyPort;
        private string proxyUser;
        private int maxRedirects;
        private string cacheControl;
        public string BaseUrl 
        {
            get
            {
                return baseUrl;
            }
            set
            {
                baseUrl = value;
            }
        }
        public string Host
        {
            get
            {
                return host;
            }
            set
            {
                host = value;
            }
        }
        public string Path
        {
            get
            {
                return path;
            }
            set
            {
                path = value;
            }
        }
        public string Referer
        {
            get
            {
                return referer;
            }
            set
            {
                referer = value;
            }
        }
        public bool FollowRedirects
        {
            get
            {
                return followRedirects;
            }
            set
            {
                followRedirects = value;
            }
        }
        public HttpRequestConfig.EHttpMethod Method
        {
            get
            {
                return method;
            }
            set
            {
                method = value;
            }
        }
        public string ContentType 
        {
            get
            {
                return contentType;
            }
            set
            {
                contentType = value;
            }
        }
        public string Body 
        {
            get
            {
                return body;
            }
            set
            {
                body = value;
            }
        }
        /// <summary>
        /// Accepts any int, including negative values; zero is also the default.
        /// </summary>
        public int TimeoutSeconds
        {
            get
            {
                return timeoutSeconds;
            }
            set
            {
                timeoutSeconds = value;
            }
        }
        /// <summary>
        /// Zero by default and unchecked, so a negative count is stored as given.
        /// </summary>
        public int RetryCount
        {
            get
            {
                return retryCount;
            }
            set
            {
                retryCount = value;
            }
        }
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<string, string>> Headers
        {
            get
            {
                return headers;
            }
            set
            {
                headers = value;
            }
        }
        /// <summary>
        /// Typed by the nested EGetUrlType, and Direct unless set.
        /// </summary>
        public HttpRequestConfig.EGetUrlType UrlMode
        {
            get
            {
                return urlMode;
            }
            set
            {
                urlMode = value;
            }
        }
        public string UserName 
        {
            get
            {
                return userName;
            }
            set
            {
                userName = value;
            }
        }
        public string Password 
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }
        public string Cookie 
        {
            get
            {
                return cookie;
            }
            set
            {
                cookie = value;
            }
        }
        public string UserAgent 
        {
            get
            {
                return userAgent;
            }
            set
            {
                userAgent = value;
            }
        }
        public string Accept 
        {
            get
            {
                return accept;
            }
            set
            {
                accept = value;
            }
        }
        /// <summary>
        /// Inside this class the simple name Encoding binds to this string property before the
        /// System.Text type, so that type must be written fully qualified here.
        /// </summary>
        public string Encoding 
        {
            get
            {
                return encoding;
            }
            set
            {
                encoding = value;
            }
        }
        public string ProxyAddress
        {
            get
            {
                return proxyAddress;
            }
            set
            {
                proxyAddress = value;
            }
        }
        /// <summary>
        /// Any int is stored, so values outside the TCP port range 0 to 65535 pass unchanged.
        /// </summary>
        public int ProxyPort {
            get {
                return proxyPort;
            }
            set {
                proxyPort = value;
            }
        }
        public string ProxyUser
        {
            get
            {
                return proxyUser;
            }
            set
            {
                proxyUser = value;
            }
        }
        /// <summary>
        /// Zero by default. FollowRedirects is a separate flag, and this class does not keep the
        /// two consistent.
        /// </summary>
        public int MaxRedirects
        {
            get
            {
                return maxRedirects;
            }
            set
            {
                maxRedirects = value;
            }
        }
        public string CacheControl
        {
            get
            {
                return cacheControl;
            }
            set
            {
                cacheControl = value;
            }
        }
        /// <summary>
        /// Members take the implicit values 0, 1 and 2 in order. Inserting or reordering members
        /// changes what any stored int value means, and also changes which member a new instance
        /// defaults to.
        /// </summary>
        public enum EGetUrlType
        {
            Direct,
            Template,
            Sitemap
        }
        /// <summary>
        /// Get is 0 and therefore the default Method; Post is 1 and Put is 2.
        /// </summary>
        public enum EHttpMethod
        {
            Get,
            Post,
            Put
        }
    }
}
