/*
 * Settings for one request: a URL and its scheme, host, port and path, a body, content type,
 * cookie, redirect flag, CalleTec.Old method, timeout, retry count, headers, URL type, encoding,
 * text patterns and a depth, each a public read-write auto-property.
 */
using System.Collections.Generic;
using System.Text;

namespace Spider.Config {
	public class RequestConfig {
		private string url;

		private string body;

		private string contentType;

		private string cookie;

		private bool followRedirect;

		private CalleTec.Old.EHttpMethod httpMethod;

		private string name;

		private int timeout;

		private int retries;

		private System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<string, string>> headers;

		private CalleTec.Old.EGetUrlType getUrlType;

		private string encoding;

		private string pattern;

		private string marker;

		private string prefix;

		private string suffix;

		private string scheme;

		private string host;

		private int port;

		private string path;

		private int depth;

		/// <summary>
		/// Url and the Scheme, Host, Port and Path parts are stored separately, and setting one
		/// does not update the others.
		/// </summary>
		public string Url {
			get;
			set;
		}

		public string Body {
			get;
			set;
		}

		public string ContentType {
			get;
			set;
		}

		public string Cookie {
			get;
			set;
		}

		public bool FollowRedirect {
			get;
			set;
		}

		public CalleTec.Old.EHttpMethod HttpMethod {
			get;
			set;
		}

		public string Name {
			get;
			set;
		}

		public int Timeout {
			get;
			set;
		}

		public int Retries {
			get;
			set;
		}

		/// <summary>
		/// Each string key maps to a pair of strings. Keys are unique, so Add with an existing key
		/// throws, while the indexer replaces that entry.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<string, string>> Headers {
			get;
			set;
		}

		public CalleTec.Old.EGetUrlType GetUrlType {
			get;
			set;
		}

		public string Encoding {
			get;
			set;
		}

		public string Pattern {
			get;
			set;
		}

		public string Marker {
			get;
			set;
		}

		public string Prefix {
			get;
			set;
		}

		public string Suffix {
			get;
			set;
		}

		public string Scheme {
			get;
			set;
		}

		public string Host {
			get;
			set;
		}

		public int Port {
			get;
			set;
		}

		public string Path {
			get;
			set;
		}

		public int Depth {
			get;
			set;
		}
	}
}
