/*
 * Describes one store to the site-management layer by overriding SiteParser's SiteUrl,
 * SubmitButton and InputName. It also declares the private working state a crawl of that store
 * keeps: spider, keyword, request, page HTML, SQLite handle, schema provider, category map and
 * paging counters.
 */
using System.Collections.Generic;
using Lv.Database;
using Lv.Http;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web;
using Schema;
using EShopStats.App;

namespace Sites.Amazon
{
    // 亚马逊中国
    internal class AmazonSearchSite : SiteParser
    {
        //网站管理模块定义过的属性
        #region
        public override string SiteUrl
        {
            get { return "http://www.amazon.cn"; }
        }
        public override string SubmitButton
        {
            get { return "site-search"; }
        }
        public override string InputName
        {
            // This is a getter-only auto-property with no initializer and no constructor in this
            // class, so it reads as null.
            get;            
        }
        #endregion

        SiteSpider spider;
        string keyword;
        CrawlRequest request;
        string html;
        SQLite db;
        HttpProc httpProc;
        SchemaProviderBase schemaProvider;
        /// <summary>
        /// Maps each string key to a list of strings, and is null until something assigns it.
        /// </summary>
        Dictionary<string, List<string>> categories;
        List<int> pageNumbers;
        /// <summary>
        /// The counters pageIndex, pageCount, itemCount and retryCount all start at 0.
        /// </summary>
        int pageIndex;
        int pageCount;
        int itemCount;
        int retryCount;
        object syncRoot;
    }
}
