/*
 * Defines a Baidu Weibo search source built on SearchSourceBase. It exposes fixed identity
 * strings, a Keyword that outsiders can only read, a settable DefaultPageHtml and a KeywordInAll
 * flag they can only write. Private holder classes group an HttpProc, the owning source and a
 * SearchRequest, so related per-request objects travel together as one reference.
 */
using System.CodeDom.Compiler;

namespace BaiduWeiboSources
{
    public class BaiduWeiboSearchSource : SearchSources.SearchSourceBase
    {
        private string defaultUrl;
        private string keyword;
        private string searchUrl;
        private string nextPageUrl;
        private bool keywordInAll;
        private int pageIndex;
        private SearchSources.SearchResultHandler resultHandler;
        private string defaultPageHtml;

        /// <summary>
        /// Builds a fresh instance through the parameterless constructor; this instance's keyword,
        /// URLs and page index are not passed to it.
        /// </summary>
        public SearchSources.SearchSourceBase Clone()
        {
            return new BaiduWeiboSearchSource();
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

        /// <summary>
        /// No configuration menu is offered, so callers get null here and must handle that.
        /// </summary>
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
            get { return "BaiduWeibo"; }
        }

        public string SourceName
        {
            get { return "百度微博搜索"; }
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
        /// Links an HttpProc with a request state; the state is held by reference, so changes made
        /// through it are seen here too.
        /// </summary>
        private sealed class BaiduWeiboHttpState
        {
            public Lv.Http.HttpProc http;
            public BaiduWeiboSearchSource.BaiduWeiboRequestState requestState;
        }

        private sealed class BaiduWeiboRequestState
        {
            public BaiduWeiboSearchSource owner;
            public SearchSources.SearchRequest request;
        }

        private sealed class BaiduWeiboResultsHolder
        {
            public SearchSources.ContentFetcher results;
        }
    }
}
