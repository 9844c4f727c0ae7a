/*
 * Declares the Baidu News source: constant names and version, a settable keyword and default page
 * HTML, per-instance search state, and a ResultReady event for delivering results. Two static
 * switches for caching and logging sit alongside the instance state and are shared by every
 * instance.
 */
using System.Windows.Forms;
using Lv;

namespace SearchSources
{
    public class BaiduNewsSource : SearchSourceBase
    {
        private int pageIndex;
        private string defaultUrl;
        private string searchUrl;
        /// <summary>
        /// Static, so one value covers all BaiduNewsSource objects at once, clones included;
        /// enableLogging below works the same way.
        /// </summary>
        public static bool enableCache;
        public static bool enableLogging;
        private string nextPageUrl;
        private long startTicks;
        private string keyword;
        private string defaultPageHtml;
        private SearchResultHandler resultHandler;
        private bool keywordInAll;
        private string pageEncoding;
        public string DefaultUrl { get { return defaultUrl; } }
        /// <summary>
        /// Returns a new object, not a copy, so Keyword, DefaultPageHtml and KeywordInAll must be
        /// set again on the clone.
        /// </summary>
        public SearchSourceBase Clone()
        {
            return new BaiduNewsSource();
        }

        public string SourceName
        {
            get { return "百度新闻"; }
        }

        public string SourceEnglish
        {
            get { return "BaiduNews"; }
        }

        public string SourceVersion
        {
            get { return "1.0"; }
        }

        public string Keyword
        {
            get
            {
                return keyword;
            }
            set
            {
                keyword = value;
            }
        }

        public string DefaultPageHtml
        {
            get
            {
                return defaultPageHtml;
            }
            set
            {
                defaultPageHtml = value;
            }
        }
        public event SearchResultHandler ResultReady;
        /// <summary>
        /// Get-only auto-property: it can be assigned only in a constructor and stays null
        /// otherwise.
        /// </summary>
        public ToolStripMenuItem ConfigMenu { get; }

        /// <summary>
        /// Write-only: the flag is stored in keywordInAll but cannot be read back through this
        /// class.
        /// </summary>
        public bool KeywordInAll
        {
            set { keywordInAll = value; }
        }

    }
}
