/*
 * Describes a request target by host, path, query, method, referer and cookie, all read-write,
 * with a Children list of nested CrawlTarget objects so targets can form a tree.
 */
using System.Collections.Generic;
using EShopStats.App;

namespace Sites.Suning
{
    public class CrawlTarget
    {
        /// <summary>
        /// The HTTP helper, spider, id, type, request, database and index fields have no accessors
        /// and are reachable only inside the class.
        /// </summary>
        private Lv.Http.HttpProc httpProc;//网络页面对象
        private SiteSpider spider;
        private string id;
        private string type;
        private CrawlRequest request;
        private Lv.Database.SQLite Db;//数据库对象
        private int index;
        private string host;
        private string path;
        private string query;
        private string method;
        private string referer;
        private string cookie;
        private List<CrawlTarget> children;
        #region 采集相关

        public string Host
        {
            get { return this.host; }
            set { this.host = value; }
        }
        public string Path
        {
            get { return this.path; }
            set { this.path = value; }
        }
        public string Query
        {
            get { return this.query; }
            set { this.query = value; }
        }
        public string Method
        {
            get { return this.method; }
            set { this.method = value; }
        }
        public string Referer
        {
            get { return this.referer; }
            set { this.referer = value; }
        }
        public string Cookie
        {
            get { return this.cookie; }
            set { this.cookie = value; }
        }
        /// <summary>
        /// The setter swaps the whole list; reading before any assignment returns null, so code
        /// walking the tree must check for it.
        /// </summary>
        public List<CrawlTarget> Children
        {
            get { return this.children; }
            set { this.children = value; }
        }
        #endregion
    }
}
