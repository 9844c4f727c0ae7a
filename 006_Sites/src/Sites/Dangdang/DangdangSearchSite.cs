/*
 * Registers one store with the site-management layer through fixed SiteUrl, SubmitButton and
 * InputName overrides. It also carries the per-crawl state: HTTP helper, spider, keyword, request
 * settings, last HTML, database handle, schema provider, categories, page list and counters.
 */
using System.Collections.Generic;
using Lv.Database;
using Lv.Http;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web;
using Schema;
using EShopStats.App;

namespace Sites.Dangdang
{
    /// <summary>
    /// 当当
    /// </summary>
    public class DangdangSearchSite : SiteParser
    {
        //网站管理模块定义过的属性
        #region
        public override string SiteUrl
        {
            get { return "http://www.dangdang.com"; }
        }
        public override string SubmitButton
        {
            // SubmitButton and InputName hold different strings here, one naming the form and one
            // naming the keyword field within it.
            get { return "searchform"; }
        }
        public override string InputName
        {
            get { return "key"; }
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
        /// Each string key owns its own list of strings, and the map is null until it is assigned.
        /// </summary>
        Dictionary<string, List<string>> categories;
        List<int> pageNumbers;
        /// <summary>
        /// The int counters for page position, page total, items and retries begin at 0.
        /// </summary>
        int pageIndex;
        int pageCount;
        int itemCount;
        int retryCount;
        object syncRoot;
    }
}
