/*
 * Declares the Bing search source, with fixed English and Chinese names and a version, read/write
 * Keyword and DefaultPageHtml, and a ResultReady event for raising results. Its private fields
 * keep the page index, the default, search and next-page URLs, a start tick count, the encoding
 * and the keyword-in-all flag for each instance. Clone yields a blank object, not a copy.
 */
using System.Windows.Forms;

namespace SearchSources
{
    public class BingSearchSource : SearchSourceBase
    {
        /// <summary>
        /// Returns a new BingSearchSource, so the state set on this instance, such as keyword,
        /// default page HTML and KeywordInAll, is not carried across.
        /// </summary>
        public SearchSourceBase Clone() {
            return new BingSearchSource();
        }

        /// <summary>
        /// Reads the defaultUrl field; no setter, so callers cannot change it.
        /// </summary>
        public string DefaultUrl {
            get {
                return this.defaultUrl;
            }
        }

        public string DefaultPageHtml {
            get {
                return this.defaultPageHtml;
            }
            set {
                this.defaultPageHtml = value;
            }
        }

        public string Keyword {
            get {
                return this.keyword;
            }
            set {
                this.keyword = value;
            }
        }

        public string SourceEnglish {
            get {
                return "BingSearch";
            }
        }

        public string SourceName {
            get {
                return "必应搜索";
            }
        }

        public string SourceVersion {
            get {
                return "1.0";
            }
        }

        public event SearchResultHandler ResultReady;

        /// <summary>
        /// Null signals that this source adds no configuration menu item.
        /// </summary>
        public ToolStripMenuItem ConfigMenu {
            get {
                return null;
            }
        }

        /// <summary>
        /// Write-only: set the flag here, but it cannot be read back through this class.
        /// </summary>
        public bool KeywordInAll {
            set {
                this.keywordInAll = value;
            }
        }

        private long startTicks;
        private string searchUrl;
        private int pageIndex;
        private string defaultUrl;
        private string nextPageUrl;
        private string defaultPageHtml;
        private string keyword;
        private bool keywordInAll;
        private string pageEncoding;
        private SearchResultHandler resultHandler;
    }
}
