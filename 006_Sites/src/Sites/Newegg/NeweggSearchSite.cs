/*
 * Overrides SiteParser so that one store reports a constant address and empty strings for both the
 * submit button and the input name. It also declares the crawl's private state: HTTP helper,
 * spider, keyword, request, fetched HTML, database, schema provider, categories, pages and
 * counters.
 */
using System.Collections.Generic;
using Lv.Database;
using Lv.Http;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web;
using Schema;
using EShopStats.App;

namespace Sites.Newegg
{
    /// <summary>
    /// 新蛋网上商城
    /// </summary>
    public class NeweggSearchSite : SiteParser
    {
        //网站管理模块定义过的属性
        #region
        public override string SiteUrl
        {
            get { return "http://www.newegg.com.cn"; }
        }
        public override string SubmitButton
        {
            // Both form names return the empty string, so this site supplies no form identifiers
            // here.
            get { return ""; }
        }
        public override string InputName
        {
            get { return ""; }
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
        /// Each key maps to a list of strings, and the map stays null until assigned.
        /// </summary>
        Dictionary<string, List<string>> categories;
        List<int> pageNumbers;
        /// <summary>
        /// The four int counters start at 0.
        /// </summary>
        int pageIndex;
        int pageCount;
        int itemCount;
        int retryCount;
        object syncRoot;
    }
}
