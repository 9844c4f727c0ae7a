/*
 * Declares the Youdao search source: constant English and Chinese names and a version, read/write
 * Keyword and DefaultPageHtml, and a ResultReady event for delivering results. Fields at the top
 * hold the per-instance paging index, the URLs, the start ticks, the encoding and the
 * keyword-in-all flag. Clone returns a new, unconfigured object rather than a copy of this one.
 */
using System.Windows.Forms;

namespace SearchSources
{
    public class YoudaoSearchSource : SearchSourceBase
    {
        private int pageIndex;
        private string defaultUrl;
        private string searchUrl;
        private string nextPageUrl;
        private long startTicks;
        private string keyword;
        private string defaultPageHtml;
        private SearchResultHandler resultHandler;
        private bool keywordInAll;
        private string pageEncoding;

        /// <summary>
        /// Get-only view of the defaultUrl field; nothing outside the class can assign it.
        /// </summary>
        public string DefaultUrl { get { return defaultUrl; } }

        /// <summary>
        /// Creates a new instance instead of copying fields, so the keyword, default page HTML and
        /// KeywordInAll value must be set again on the result.
        /// </summary>
        public SearchSourceBase Clone()
        {
            return new YoudaoSearchSource();
        }

        public string SourceName
        {
            get { return "有道搜索"; }
        }

        public string SourceEnglish
        {
            get { return "YoudaoSearch"; }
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
        /// Returns null, meaning this source provides no configuration menu.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem ConfigMenu
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Write-only: the flag is stored in keywordInAll with no getter to read it back.
        /// </summary>
        public bool KeywordInAll
        {
            set { keywordInAll = value; }
        }

    }
}
