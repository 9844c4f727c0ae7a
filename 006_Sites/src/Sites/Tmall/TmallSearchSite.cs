/*
 * Configures the Tmall site for SiteParser with fixed SiteUrl, SubmitButton and InputName values.
 * It also keeps a static lock object and a last request time that all instances of this partial
 * class share.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using Lv.Database;

namespace Sites.Tmall {
    public partial class TmallSearchSite : EShopStats.App.SiteParser {
        private EShopStats.App.SiteSpider spider;
        private string keyword;
        private string content;
        private Lv.Database.SQLite db;
        private EShopStats.App.CrawlRequest request;
        private Lv.Http.HttpProc httpProc;
        private List<int> pageIndexes;
        private Schema.SchemaProviderBase schemaProvider;
        private Dictionary<string, List<string>> results;
        private Encoding encoding;
        private int pageCount;
        private int currentPage;
        private int totalCount;
        private object syncLock;
        private int finishedCount;
        private static object syncRoot;
        private static DateTime lastRequestTime;
        public override string SiteUrl {
            get {
                return "http://www.tmall.com";
            }
        }

        public override string SubmitButton {
            get {
                return "searchTop";
            }
        }

        public override string InputName {
            get {
                return "q";
            }
        }

        /// <summary>
        /// The runtime runs this once, before the first instance is created or a static member is
        /// used, so syncRoot and lastRequestTime are set before any other code of the class can
        /// read them.
        /// </summary>
        static TmallSearchSite() {
            InitializeStatics();
        }

        private static void InitializeStatics() {
            syncRoot = new object();
            // DateTime.MinValue is earlier than any real timestamp.
            lastRequestTime = DateTime.MinValue;
        }
    }
}
