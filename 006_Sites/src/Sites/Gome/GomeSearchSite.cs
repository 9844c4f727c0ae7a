/*
 * Exposes a store's fixed home address, search form name and query input name to the
 * site-management layer through SiteParser overrides. It also keeps crawl state in private fields,
 * and unlike most sibling parsers it adds a cookie string.
 */
using System.Collections.Generic;
using Lv.Database;
using Lv.Http;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web;
using Schema;
using EShopStats.App;

namespace Sites.Gome
{
    /// <summary>
    /// 国美
    /// </summary>
    internal class GomeSearchSite : SiteParser
    {
        //网站管理模块定义过的属性
        #region
        public override string SiteUrl
        {
            get { return "http://www.gome.com.cn"; }
        }
        public override string SubmitButton
        {
            get { return "searchForm"; }
        }
        public override string InputName
        {
            get { return "question"; }
        }
        #endregion

        SiteSpider spider;
        string keyword;
        /// <summary>
        /// The type is written fully qualified even though EShopStats.App is already imported, so
        /// either form names the same CrawlRequest.
        /// </summary>
        EShopStats.App.CrawlRequest request;
        string html;
        SQLite db;
        HttpProc httpProc;
        SchemaProviderBase schemaProvider;
        Dictionary<string, List<string>> categories;
        List<int> pageNumbers;
        /// <summary>
        /// The cookie field is the extra member the other parsers lack, and it starts as null.
        /// </summary>
        string cookie;
        /// <summary>
        /// The paging and retry counters start at 0 until a crawl sets them.
        /// </summary>
        int pageIndex;
        int pageCount;
        int itemCount;
        int retryCount;
        object syncRoot;
    }
}
