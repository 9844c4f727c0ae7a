/*
 * Holds one job's host, path, referer and query as read-write strings, plus a Children list of
 * further JobEntry objects, so entries can nest into a tree.
 */
using System.Collections.Generic;
using EShopStats.App;

namespace Sites.Dangdang
{
    public class JobEntry
    {
        /// <summary>
        /// The HTTP, spider, id, type, database and request fields have no accessors and stay
        /// private to this class.
        /// </summary>
        private Lv.Http.HttpProc httpProc;
        private SiteSpider spider;
        private string id;
        private string type;
        private Lv.Database.SQLite db;//db对象
        private CrawlRequest request;
        private string host;
        private string path;
        private string referer;
        private string query;
        private List<JobEntry> children;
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
        public string Referer
        {
            get { return this.referer; }
            set { this.referer = value; }
        }
        public string Query
        {
            get { return this.query; }
            set { this.query = value; }
        }

        /// <summary>
        /// Children is replaced as a whole list; the field is null until a list is assigned.
        /// </summary>
        public List<JobEntry> Children
        {
            get { return this.children; }
            set { this.children = value; }
        }
    }
}
