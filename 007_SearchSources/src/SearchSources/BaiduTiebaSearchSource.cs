
/*
 * Defines the Baidu Tieba search source on SearchSourceBase, with fixed names and version, a
 * read-write Keyword and DefaultPageHtml, and a KeywordInAll flag that outside code can set but
 * not read. Nested holder classes bundle what page extraction works with: an HttpProc, a
 * SearchRequest with its PageType and CodeReturnType, and an ExtractContent instance. These pieces
 * are tied together by reference inside TiebaExtractState.
 */
namespace SearchSources
{
    public class BaiduTiebaSearchSource : SearchSourceBase
    {
        private string defaultUrl;
        private string keyword;
        private string searchUrl;
        private string nextPageUrl;
        private bool keywordInAll;
        private long startTicks;
        private int pageIndex;
        private SearchResultHandler resultHandler;
        private string defaultPageHtml;
        private string lastPageHtml;

        public string DefaultUrl
        {
            get { return this.defaultUrl; }
        }

        /// <summary>
        /// Returns a new source from the parameterless constructor rather than copying this one's
        /// keyword, paging counter or stored page HTML.
        /// </summary>
        public SearchSourceBase Clone()
        {
            return new BaiduTiebaSearchSource();
        }

        public string SourceName
        {
            get { return "百度贴吧"; }
        }

        public string SourceEnglish
        {
            get { return "BaiduTieba"; }
        }

        public string SourceVersion
        {
            get { return "1.0"; }
        }

        public string Keyword
        {
            get { return this.keyword; }
            set { this.keyword = value; }
        }

        public string DefaultPageHtml
        {
            get { return this.defaultPageHtml; }
            set { this.defaultPageHtml = value; }
        }

        public event SearchResultHandler ResultFound;

        public System.Windows.Forms.ToolStripMenuItem ConfigMenu
        {
            get { return null; }
        }

        /// <summary>
        /// Outside code can only write this flag; its value is read back only inside this class.
        /// </summary>
        public bool KeywordInAll
        {
            set { this.keywordInAll = value; }
        }

        private sealed class TiebaResultsHolder
        {
            public ContentFetcher results;
        }

        private sealed class TiebaPageRequest
        {
            public SearchRequest request;
            public Lv.Chinese.TextRecognition.PageType pageType;
            public Lv.Chinese.TextRecognition.CodeReturnType returnType;
        }

        private sealed class TiebaHttpHolder
        {
            public Lv.Http.HttpProc http;
        }

        /// <summary>
        /// Holds references to the HTTP holder and page request, not copies of their fields, so an
        /// update made through either holder shows up here.
        /// </summary>
        private sealed class TiebaExtractState
        {
            public BaiduTiebaSearchSource.TiebaHttpHolder httpHolder;
            public BaiduTiebaSearchSource.TiebaPageRequest pageRequest;
            public Lv.Chinese.TextRecognition.ExtractContent extractor;
        }
    }
}
