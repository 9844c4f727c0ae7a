/*
 * Holds one crawled entry as plain strings (name, URL, title, price, shop, category) and can nest
 * further entries through Children, so a set of results forms a tree of CrawlTask objects. The
 * public properties only read and write their backing fields, with no parsing, checking or
 * copying.
 */
using System.Collections.Generic;

namespace EShopStats.Models {
    public class CrawlTask {
        private Lv.Http.HttpProc httpProc;
        private EShopStats.App.SiteSpider spider;
        private string baseUrl;
        private string content;
        private Lv.Database.SQLite db;
        private EShopStats.App.CrawlRequest request;
        private int pageIndex;
        private string name;
        private string url;
        private string title;
        private string price;
        private string shop;
        private string category;
        /// <summary>
        /// Null until assigned, because the class has no constructor. The setter stores the
        /// caller's list itself, so later edits to that list show up here.
        /// </summary>
        private List<CrawlTask> children;
        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }
        public string Url {
            get {
                return url;
            }
            set {
                url = value;
            }
        }
        public string Title {
            get {
                return title;
            }
            set {
                title = value;
            }
        }
        /// <summary>
        /// Kept as text exactly as stored; no numeric parsing happens here.
        /// </summary>
        public string Price {
            get {
                return price;
            }
            set {
                price = value;
            }
        }
        public string Shop {
            get {
                return shop;
            }
            set {
                shop = value;
            }
        }
        public string Category {
            get {
                return category;
            }
            set {
                category = value;
            }
        }
        public List<CrawlTask> Children {
            get {
                return children;
            }
            set {
                children = value;
            }
        }
    }
}
