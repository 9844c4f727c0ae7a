/*
 * Declares the Google search source on SearchSourceBase, with constant name, English identifier
 * and version strings. Keyword and DefaultPageHtml can be read and written, DefaultUrl can only be
 * read, and KeywordInAll can only be written. Small private classes hold an HttpProc, a
 * SearchRequest with its page and return types, and a ContentFetcher result set.
 * GoogleExtractState ties the HTTP holder and request holder to an ExtractContent instance.
 */
using System.CodeDom.Compiler;

namespace SearchSources
{
    public class GoogleSearchSource : SearchSourceBase
    {
        private string defaultUrl;
        private string searchUrl;
        private string nextPageUrl;
        private string defaultPageHtml;
        private bool keywordInAll;
        private long startTicks;
        private int pageIndex;
        private SearchResultHandler resultHandler;
        private string lastPageHtml;
        private string keyword;

        /// <summary>
        /// Each call yields an independent instance made by the parameterless constructor; keyword,
        /// URLs and page counters of this source are left behind.
        /// </summary>
        public SearchSourceBase Clone()
        {
            return new GoogleSearchSource();
        }

        public event SearchResultHandler ResultFound;

        public string DefaultUrl
        {
            get { return this.defaultUrl; }
        }

        public string SourceName
        {
            get { return "谷歌搜索"; }
        }

        public string SourceEnglish
        {
            get { return "GoogleSearch"; }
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

        /// <summary>
        /// Always null, meaning this source contributes no configuration menu item.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem ConfigMenu
        {
            get { return null; }
        }

        public bool KeywordInAll
        {
            set { this.keywordInAll = value; }
        }

        private sealed class GooglePageRequest
        {
            public SearchRequest request;
            public Lv.Chinese.TextRecognition.PageType pageType;
            public Lv.Chinese.TextRecognition.CodeReturnType returnType;
        }

        private sealed class GoogleResultsHolder
        {
            public ContentFetcher results;
        }

        private sealed class GoogleHttpHolder
        {
            public Lv.Http.HttpProc http;
        }

        /// <summary>
        /// Both holders are kept by reference, so this state and any code sharing the same holders
        /// see one HttpProc and one request.
        /// </summary>
        private sealed class GoogleExtractState
        {
            public GoogleSearchSource.GoogleHttpHolder httpHolder;
            public GoogleSearchSource.GooglePageRequest requestHolder;
            public Lv.Chinese.TextRecognition.ExtractContent extractor;
        }
    }
}
