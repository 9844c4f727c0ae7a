/*
 * Holds a link's host and path as read-write properties and its query as read-only; the other
 * fields are private with no accessor.
 */
using EShopStats.App;
using Lv.Database;

namespace Records
{
    public class SiteLink
    {
        private string host;
        private string path;
        private string query;
        private SiteSpider conn;
        private string id;
        private string type;
        private SQLite db;
        private CrawlRequest httpConfig;
        private int taskId;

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
        /// <summary>
        /// Query has no setter, so only this class can change it.
        /// </summary>
        public string Query
        {
            get { return this.query; }
        }
    }
}
