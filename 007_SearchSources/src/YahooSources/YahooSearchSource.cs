/*
 * Sets up a Yahoo search source on SearchSourceBase with constant display name, English identifier
 * and version. Keyword and DefaultPageHtml accept reads and writes, DefaultUrl only reads, and
 * KeywordInAll only writes. Private nested classes hold an HttpProc, a SearchRequest together with
 * PageType and CodeReturnType, and ContentFetcher results. YahooExtractState joins the HTTP holder
 * and page request with an ExtractContent extractor.
 */
using System.CodeDom.Compiler;

namespace YahooSources
{
    public class YahooSearchSource : SearchSources.SearchSourceBase
    {
        private string defaultUrl;
        private string keyword;
        private string defaultPageHtml;
        private string searchUrl;
        private bool keywordInAll;
        private long startTicks;
        private int pageIndex;
        private SearchSources.SearchResultHandler resultHandler;
        private string nextPageUrl;
        private string lastPageHtml;

        /// <summary>
        /// Creates an unrelated new source via the parameterless constructor; this instance's
        /// keyword, paging and stored HTML are not carried over.
        /// </summary>
        public SearchSources.SearchSourceBase Clone()
        {
            return new YahooSearchSource();
        }

        public event SearchSources.SearchResultHandler ResultFound;

        public string DefaultUrl
        {
            get { return this.defaultUrl; }
        }

        public string DefaultPageHtml
        {
            get { return this.defaultPageHtml; }
            set { this.defaultPageHtml = value; }
        }

        public System.Windows.Forms.ToolStripMenuItem ConfigMenu
        {
            get { return null; }
        }

        /// <summary>
        /// Read-write here, unlike the Weibo and Sina sources where Keyword has no public setter.
        /// </summary>
        public string Keyword
        {
            get { return this.keyword; }
            set { this.keyword = value; }
        }

        public string SourceEnglish
        {
            get { return "YahooSearch"; }
        }

        public string SourceName
        {
            get { return "雅虎搜索"; }
        }

        public string SourceVersion
        {
            get { return "1.0"; }
        }

        public bool KeywordInAll
        {
            set { this.keywordInAll = value; }
        }

        /// <summary>
        /// Wrapping the HttpProc in its own object lets several holders share one reference and see
        /// it when it is replaced.
        /// </summary>
        private sealed class YahooHttpHolder
        {
            public Lv.Http.HttpProc http;
        }

        private sealed class YahooPageRequest
        {
            public SearchSources.SearchRequest request;
            public Lv.Chinese.TextRecognition.PageType pageType;
            public Lv.Chinese.TextRecognition.CodeReturnType returnType;
        }

        private sealed class YahooResultsHolder
        {
            public SearchSources.ContentFetcher results;
        }

        /// <summary>
        /// Points at the shared holders rather than copying their contents, so later changes
        /// through them are visible to the extractor's state.
        /// </summary>
        private sealed class YahooExtractState
        {
            public YahooSearchSource.YahooHttpHolder httpHolder;
            public YahooSearchSource.YahooPageRequest pageRequest;
            public Lv.Chinese.TextRecognition.ExtractContent extractor;
        }
    }
}
