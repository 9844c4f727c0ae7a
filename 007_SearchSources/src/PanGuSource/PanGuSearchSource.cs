/*
 * Describes the PanGu search source to the host: fixed English and Chinese names and a version
 * string, plus per-instance state for the keyword, default page HTML and search options. Clone
 * hands out a fresh object instead of copying this one, and ResultReady is the event through which
 * results reach listeners.
 */
using System.Windows.Forms;

namespace PanGuSource
{
    public class PanGuSearchSource : global::SearchSources.SearchSourceBase
    {
        /// <summary>
        /// Builds a new instance rather than copying this one, so DefaultPageHtml and KeywordInAll
        /// set here do not carry over to the clone.
        /// </summary>
        public global::SearchSources.SearchSourceBase Clone() {
            return new PanGuSearchSource();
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
        /// Auto-property with its own storage, separate from the defaultUrl field below; having no
        /// setter, it can be assigned only in a constructor.
        /// </summary>
        public string DefaultUrl { get; }

        /// <summary>
        /// Read-only in this class: unlike the Baidu and Bing sources, there is no setter for
        /// keyword.
        /// </summary>
        public string Keyword {
            get {
                return this.keyword;
            }
        }

        public string SourceEnglish {
            get {
                return "PanGu";
            }
        }

        public string SourceName {
            get {
                return "盘古搜索";
            }
        }

        public string SourceVersion {
            get {
                return "1.0";
            }
        }

        public event SearchSources.SearchResultHandler ResultReady;

        /// <summary>
        /// Null tells the caller that this source has no configuration menu item.
        /// </summary>
        public ToolStripMenuItem ConfigMenu {
            get {
                return null;
            }
        }

        /// <summary>
        /// Write-only: callers can set the flag but cannot read it back through this class.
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
