/*
 * Supplies SiteParser with a constant home address and an empty submit-button name for one store,
 * and holds private crawl state. Unlike its siblings it tracks a categoryIndex and has no retry
 * counter.
 */
using System.Collections.Generic;
using Lv.Database;
using Lv.Http;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web;
using Schema;
using EShopStats.App;

namespace Sites.Misc
{
    // 国美
    internal class Coo8SearchSite : SiteParser
    {
        //网站管理模块定义过的属性
        #region
        public override string SiteUrl
        {
            get { return "http://www.coo8.com"; }
        }
        public override string SubmitButton
        {
            // The empty string marks that this store names no submit button.
            get { return ""; }
        }
        public override string InputName
        {
            // This getter-only auto-property has no initializer or constructor here, so it yields
            // null.
            get;            
        }
        #endregion

        HttpProc httpProc;
        SiteSpider spider;
        string keyword;
        CrawlRequest request;
        string html;
        SQLite db;
        /// <summary>
        /// categoryIndex starts at 0 and is the only int here that the other parsers do not
        /// declare.
        /// </summary>
        int categoryIndex;
        SchemaProviderBase schemaProvider;
        Dictionary<string, List<string>> categories;
        List<int> pageNumbers;
        int pageIndex;
        int pageCount;
        int itemCount;
        object syncRoot;
    }
}
