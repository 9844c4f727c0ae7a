/*
 * Reports a store's fixed address to SiteParser's site-management properties, using one identifier
 * for both submit button and input name. It also holds the crawl state: HTTP helper, spider,
 * keyword, request, fetched HTML, database, schema provider, category map, page list and counters.
 */
using System.Collections.Generic;
using Lv.Database;
using Lv.Http;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web;
using Schema;
using EShopStats.App;

namespace Sites.Yihaodian
{
    /// <summary>
    /// 一号店
    /// </summary>
    public class YihaodianSearchSite : SiteParser
    {
        //网站管理模块定义过的属性
        #region
        public override string SiteUrl
        {
            // Unlike most siblings, the address here includes a path segment after the host.
            get { return "http://www.yihaodian.com/1/"; }
        }
        public override string SubmitButton
        {
            get { return "keyword"; }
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
        /// Each string key holds its own list of strings, and the map is null until assigned.
        /// </summary>
        Dictionary<string, List<string>> categories;
        List<int> pageNumbers;
        /// <summary>
        /// All four int counters begin at 0.
        /// </summary>
        int pageIndex;
        int pageCount;
        int itemCount;
        int retryCount;
        object syncRoot;
    }
}
