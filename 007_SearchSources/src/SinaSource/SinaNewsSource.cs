/*
 * Describes the Sina News source to the host: fixed English and Chinese names and a version,
 * read-only Keyword and DefaultUrl, a settable DefaultPageHtml, and a ResultReady event for
 * passing results on. Private fields hold the per-instance search state. Clone returns a new
 * object rather than a copy.
 */
using System.Windows.Forms;

namespace SinaSource
{
    public class SinaNewsSource : global::SearchSources.SearchSourceBase
    {
        /// <summary>
        /// Returns a new SinaNewsSource, so the DefaultPageHtml and KeywordInAll values set on this
        /// object are not copied over.
        /// </summary>
        public global::SearchSources.SearchSourceBase Clone() {
            return new SinaNewsSource();
        }

        public string DefaultPageHtml {
            get {
                return this.defaultPageHtml;
            }
            set {
                this.defaultPageHtml = value;
            }
        }

        /// <summary>
        /// Reads the defaultUrl field; there is no setter, so it is read-only to callers.
        /// </summary>
        public string DefaultUrl {
            get {
                return this.defaultUrl;
            }
        }

        /// <summary>
        /// No setter: keyword can be read here but not assigned through this property.
        /// </summary>
        public string Keyword {
            get {
                return this.keyword;
            }
        }

        public string SourceEnglish {
            get {
                return "SinaNews";
            }
        }

        public string SourceName {
            get {
                return "新浪新闻";
            }
        }

        public string SourceVersion {
            get {
                return "1.0";
            }
        }

        public event SearchSources.SearchResultHandler ResultReady;

        /// <summary>
        /// Null means this source has no configuration menu item.
        /// </summary>
        public ToolStripMenuItem ConfigMenu {
            get {
                return null;
            }
        }

        /// <summary>
        /// Write-only: the value is kept in keywordInAll and cannot be read back through this
        /// class.
        /// </summary>
        public bool KeywordInAll {
            set {
                this.keywordInAll = value;
            }
        }

        private string searchUrl;
        private int pageIndex;
        private string defaultUrl;
        private string nextPageUrl;
        private string defaultPageHtml;
        private long startTicks;
        private string keyword;
        private bool keywordInAll;
        private string pageEncoding;
        private SearchSources.SearchResultHandler resultHandler;
    }
}
