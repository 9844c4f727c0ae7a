/*
 * Provides a Sina blog search source derived from SearchSourceBase, with fixed name, English
 * identifier and version strings. Keyword is read-only to callers, DefaultPageHtml can be read and
 * written, and KeywordInAll can only be written. DefaultUrl is an auto-property rather than a
 * field-backed one. Private holder classes group an HttpProc, a SearchRequest with its page and
 * return types, ContentFetcher results and an ExtractContent extractor.
 */
using System.CodeDom.Compiler;

namespace SinaSources
{
    public class SinaBlogSearchSource : SearchSources.SearchSourceBase
    {
        private string searchUrl;
        private string nextPageUrl;
        private string defaultPageHtml;
        private string currentUrl;
        private bool keywordInAll;
        private long startTicks;
        private int pageIndex;
        private SearchSources.SearchResultHandler resultHandler;
        private string lastPageHtml;
        private string keyword;

        /// <summary>
        /// Hands back a fresh instance from the parameterless constructor; the current keyword,
        /// URLs and page index stay with this object.
        /// </summary>
        public SearchSources.SearchSourceBase Clone()
        {
            return new SinaBlogSearchSource();
        }

        public event SearchSources.SearchResultHandler ResultFound;

        /// <summary>
        /// Auto-property with a private setter, so only code inside this class can assign the
        /// default URL.
        /// </summary>
        public string DefaultUrl { get; private set; }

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
        }

        public string SourceEnglish
        {
            get { return "SinaBlog"; }
        }

        public string SourceName
        {
            get { return "新浪博客"; }
        }

        public string SourceVersion
        {
            get { return "1.0"; }
        }

        public bool KeywordInAll
        {
            set { this.keywordInAll = value; }
        }

        private sealed class SinaPageRequest
        {
            public SearchSources.SearchRequest request;
            public Lv.Chinese.TextRecognition.PageType pageType;
            public Lv.Chinese.TextRecognition.CodeReturnType returnType;
        }

        private sealed class SinaHttpHolder
        {
            public Lv.Http.HttpProc http;
        }

        private sealed class SinaResultsHolder
        {
            public SearchSources.ContentFetcher results;
        }

        /// <summary>
        /// References the HTTP holder and page request directly, so both this state and the holders
        /// observe the same objects.
        /// </summary>
        private sealed class SinaExtractState
        {
            public SinaBlogSearchSource.SinaHttpHolder httpHolder;
            public SinaBlogSearchSource.SinaPageRequest pageRequest;
            public Lv.Chinese.TextRecognition.ExtractContent extractor;
        }
    }
}
