/*
 * Overrides SiteParser's three site-management properties with constant strings for one store and
 * declares the crawl state a run keeps. That state covers the HTTP helper, spider, keyword,
 * request, HTML, SQLite handle, schema provider, category map, page list and counters.
 */
using System.Collections.Generic;
using Lv.Database;
using Lv.Http;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web;
using Schema;
using EShopStats.App;

namespace Sites.Jd
{
    /// <summary>
    /// 京东
    /// </summary>
    public class JdSearchSite : SiteParser
    {
        //网站管理模块定义过的属性
        #region
        public override string SiteUrl
        {
            get { return "http://www.jd.com/"; }
        }
        public override string SubmitButton
        {
            // SubmitButton and InputName return the same string, so one identifier serves as both
            // the submit target and the input field.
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
        /// Every string key holds its own list of strings, and the map is null until assigned.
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
