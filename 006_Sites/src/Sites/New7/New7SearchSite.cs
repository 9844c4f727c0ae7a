/*
 * Gives the site-management layer one store's fixed address through a SiteParser override, along
 * with an empty submit name and an input name with no value. It also keeps the private state a
 * crawl run uses: helper objects, keyword, request, HTML, database, schema, categories and paging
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

namespace Sites.New7
{
    /// <summary>
    /// 七7网上商城
    /// </summary>
    public class New7SearchSite : SiteParser
    {      
        //网站管理模块定义过的属性
        #region
        public override string SiteUrl
        {
            get { return "http://www.new7.com/"; }
        }
        public override string SubmitButton
        {
            // The empty string stands for no submit button name.
            get { return ""; }
        }
        public override string InputName
        {
            // There is no initializer or constructor, so this getter-only property returns null.
            get;            
        }
        #endregion

        HttpProc httpProc;
        SiteSpider spider;
        string keyword;
        CrawlRequest request;
        string html;
        SQLite db;
        SchemaProviderBase schemaProvider;
        Dictionary<string, List<string>> categories;
        List<int> pageNumbers;
        /// <summary>
        /// pageIndex, pageCount, itemCount and retryCount all start at 0.
        /// </summary>
        int pageIndex;
        int pageCount;
        int itemCount;
        int retryCount;
        object syncRoot;
    }
}
