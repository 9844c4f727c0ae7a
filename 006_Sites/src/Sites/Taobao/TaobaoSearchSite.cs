/*
 * Configures the Taobao site for the SiteParser base: SiteUrl, SubmitButton and InputName each
 * return a fixed string. The class also declares fields for the spider, database, HTTP helper, an
 * Encoding, a reset event and page and count bookkeeping, none of which these overrides touch.
 */
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Web;

namespace Sites.Taobao {
    public class TaobaoSearchSite:EShopStats.App.SiteParser {
        private EShopStats.App.SiteSpider spider;
        private string keyword;
        private ManualResetEvent resetEvent;
        private Encoding encoding;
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
                return "http://www.taobao.com";
            }
        }

        public override string SubmitButton {
            get {
                return "search";
            }
        }

        /// <summary>
        /// Returns q on every call, the same value TmallSearchSite uses.
        /// </summary>
        public override string InputName {
            get {
                return "q";
            }
        }
    }
}
