/*
 * Describes a store to the site-management layer with a constant home address, a search-button
 * identifier and a keyword input name, all as SiteParser overrides. Private fields then hold what
 * a crawl run keeps between steps: helper objects, keyword, request settings, HTML, SQLite handle,
 * schema provider, categories, page numbers and counters.
 */
using System.Collections.Generic;
using Lv.Database;
using Lv.Http;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web;
using Schema;
using EShopStats.App;

namespace Sites.Suning
{
    /// <summary>
    /// 苏宁易购
    /// </summary>
    public class SuningSearchSite : SiteParser
    {
        //网站管理模块定义过的属性
        #region
        public override string SiteUrl
        {
            get { return "http://www.suning.com"; }
        }
        public override string SubmitButton
        {
            // SubmitButton and InputName use different identifiers here.
            get { return "dac_index_search01"; }
        }
        public override string InputName
        {
            get { return "keyword"; }
        }
        #endregion

        HttpProc httpProc;
        SiteSpider spider;
        string keyword;
        CrawlRequest request;
        string html;
        SQLite db;
        SchemaProviderBase schemaProvider;
        /// <summary>
        /// Each category key owns a list of strings, and the map is null until something assigns
        /// it.
        /// </summary>
        Dictionary<string, List<string>> categories;
        List<int> pageNumbers;
        /// <summary>
        /// The paging, item and retry counters start at 0.
        /// </summary>
        int pageIndex;
        int pageCount;
        int itemCount;
        int retryCount;
        object syncRoot;
    }
}
