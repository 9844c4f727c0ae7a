/*
 * Holds connection settings for one site as a host, a path, a timeout and a header dictionary,
 * with LastUpdated as a public field. The accessors only read and write their backing fields.
 */
using System;
using System.Collections.Generic;

namespace Sites.Dangdang {
    public class SiteConfig {
        public DateTime LastUpdated;
        private string host;
        private string path;
        private int timeout;
        private Dictionary<string, string> headers;
        public string Host {
            get {
                return host;
            }
            set {
                host = value;
            }
        }
        public string Path {
            get {
                return path;
            }
            set {
                path = value;
            }
        }
        public int Timeout {
            get {
                return timeout;
            }
            set {
                timeout = value;
            }
        }
        /// <summary>
        /// Getter only: callers cannot replace the dictionary, but they can change its entries in
        /// place.
        /// </summary>
        public Dictionary<string, string> Headers {
            get {
                return headers;
            }
        }
    }
}
