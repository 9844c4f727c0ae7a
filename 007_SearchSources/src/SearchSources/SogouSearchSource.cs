
/*
 * Implements a Sogou search source over SearchSourceBase, reporting fixed display and English
 * names plus a version string. Callers may read and set Keyword and DefaultPageHtml, read
 * DefaultUrl, and only set KeywordInAll. Private nested classes group an HttpProc, a SearchRequest
 * with PageType and CodeReturnType, and ContentFetcher results. SogouExtractState combines the
 * HTTP holder, page request and an ExtractContent extractor into one reference.
 */
namespace SearchSources
{
    public class SogouSearchSource : SearchSourceBase
    {
        private string defaultUrl;
        private string keyword;
        private string defaultPageHtml;
        private string searchUrl;
        private bool keywordInAll;
        private long startTicks;
        private int pageIndex;
        private SearchResultHandler resultHandler;
        private string nextPageUrl;
        private string lastPageHtml;

        /// <summary>
        /// Produces a new, separately constructed source; nothing from this instance's search state
        /// is copied into it.
        /// </summary>
        public SearchSourceBase Clone()
        {
            return new SogouSearchSource();
        }

        public event SearchResultHandler ResultFound;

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

        public string Keyword
        {
            get { return this.keyword; }
            set { this.keyword = value; }
        }

        public string SourceEnglish
        {
            get { return "SogouSearch"; }
        }

        public string SourceName
        {
            get { return "搜狗搜索"; }
        }

        public string SourceVersion
        {
            get { return "1.0"; }
        }

        /// <summary>
        /// Set-only from outside; only this class reads the stored flag.
        /// </summary>
        public bool KeywordInAll
        {
            set { this.keywordInAll = value; }
        }

        private sealed class SogouPageRequest
        {
            public SearchRequest request;
            public Lv.Chinese.TextRecognition.PageType pageType;
            public Lv.Chinese.TextRecognition.CodeReturnType returnType;
        }

        private sealed class SogouHttpHolder
        {
            public Lv.Http.HttpProc http;
        }

        private sealed class SogouResultsHolder
        {
            public ContentFetcher results;
        }

        /// <summary>
        /// Shares the same holder objects rather than copying them, so a new HttpProc placed in the
        /// holder is visible through this state.
        /// </summary>
        private sealed class SogouExtractState
        {
            public SogouSearchSource.SogouHttpHolder httpHolder;
            public SogouSearchSource.SogouPageRequest pageRequest;
            public Lv.Chinese.TextRecognition.ExtractContent extractor;
        }
    }
}
