/*
 * Configures the Paipai site for the SiteParser base by overriding its site URL, submit-button
 * name and input-name properties. SiteUrl and SubmitButton return fixed strings, while InputName
 * is get-only with no setter.
 */
using System.Collections.Generic;
using System.Threading;
using System.Web;
using Lv.Database;

namespace Sites.Paipai {
    public class PaipaiSearchSite:EShopStats.App.SiteParser {
        private EShopStats.App.SiteSpider spider;
        private string keyword;
        private ManualResetEvent resetEvent;
        private string content;
        private Lv.Database.SQLite db;
        private EShopStats.App.CrawlRequest request;
        private Lv.Http.HttpProc httpProc;
        private Schema.SchemaProviderBase schemaProvider;
        private Dictionary<string, List<string>> results;
        private List<int> pageIndexes;
        private int pageCount;
        private int currentPage;
        private int totalCount;
        private object syncLock;
        private int finishedCount;
        public override string SiteUrl {
            get {
                return "http://www.paipai.com";
            }
        }

        /// <summary>
        /// Fixed at searchForm, a value different from the other sites' button names, so a change
        /// here affects only Paipai.
        /// </summary>
        public override string SubmitButton {
            get {
                return "searchForm";
            }
        }

        public override string InputName {
            get;
        }
    }
}
