/*
 * Overrides SiteParser's site-management properties with constant values for one store, and the
 * same string serves as both submit button and input name. Private fields keep the crawl's working
 * state: HTTP helper, spider, keyword, request, HTML, SQLite handle, schema provider, categories,
 * page numbers and counters.
 */
using System.Collections.Generic;
using Lv.Database;
using Lv.Http;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web;
using Schema;
using EShopStats.App;

namespace Sites.Yixun
{
    /// <summary>
    /// 易迅网上商城
    /// </summary>
    public class YixunSearchSite : SiteParser
    {        
        //网站管理模块定义过的属性
        #region
        public override string SiteUrl
        {
            get { return "http://www.yixun.com/"; }
        }
        public override string SubmitButton
        {
            // This identifier is the same one returned by InputName, so both lookups resolve to
            // one element.
            get { return "q_show"; }
        }
        public override string InputName
        {
            get { return "q_show"; }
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
        /// Each key maps to its own list of strings, and the map is null until set.
        /// </summary>
        Dictionary<string, List<string>> categories;
        List<int> pageNumbers;
        /// <summary>
        /// pageIndex, pageCount, itemCount and retryCount each start at 0.
        /// </summary>
        int pageIndex;
        int pageCount;
        int itemCount;
        int retryCount;
        object syncRoot;
    }
}
