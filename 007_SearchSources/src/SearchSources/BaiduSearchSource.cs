/*
 * Declares the Baidu web search source, with constant names and version, read/write Keyword and
 * DefaultPageHtml, and a ResultReady event for raising results. Per-instance fields hold the
 * paging index, the default, search and next-page URLs, a start tick count and the page encoding.
 * Unlike the sibling sources, it also keeps a currentUrl field next to searchUrl and nextPageUrl.
 */
using System.Windows.Forms;

namespace SearchSources
{
    public class BaiduSearchSource : SearchSourceBase
    {
        public string DefaultUrl {
            get {
                return this.defaultUrl;
            }
        }

        /// <summary>
        /// Creates a fresh instance instead of copying state, so the keyword, default page HTML and
        /// KeywordInAll flag must be supplied again on the clone.
        /// </summary>
        public SearchSourceBase Clone() {
            return new BaiduSearchSource();
        }

        public string SourceName {
            get {
                return "百度搜索";
            }
        }

        public string SourceEnglish {
            get {
                return "BaiduSearch";
            }
        }

        public string SourceVersion {
            get {
                return "1.0";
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

        public string DefaultPageHtml {
            get {
                return this.defaultPageHtml;
            }
            set {
                this.defaultPageHtml = value;
            }
        }
        /// <summary>
        /// 采集事件
        /// </summary>
        public event SearchResultHandler ResultReady;

        /// <summary>
        /// Always null: this source has no configuration menu.
        /// </summary>
        public ToolStripMenuItem ConfigMenu {
            get {
                return null;
            }
        }

        /// <summary>
        /// Write-only: the value lands in keywordInAll and has no getter here.
        /// </summary>
        public bool KeywordInAll {
            set {
                this.keywordInAll = value;
            }
        }

        private int pageIndex;
        private string defaultUrl;
        private string searchUrl;
        private string nextPageUrl;
        private string currentUrl;
        private long startTicks;
        private string keyword;
        private string defaultPageHtml;
        private SearchResultHandler resultHandler;
        private bool keywordInAll;
        private string pageEncoding;
    }
}
