/*
 * Data holder for one record's details: identifier, title, summary, address, phone, email and
 * website are read-write properties, while Code can only be read from outside.
 */
using EShopStats.App;

namespace Records
{
    public class RecordDetails
    {
        private string identifier;
        private string title;
        private string summary;
        private string address;
        private string phone;
        private string email;
        private string website;
        private string code;
        /// <summary>
        /// Private state with no property: none of these fields can be read or set by other
        /// classes.
        /// </summary>
        private SiteSpider conn;
        private string outFilePath;
        private string uploadHost;
        private Lv.Database.SQLite db;
        private CrawlRequest httpConfig;
        /// <summary>
        /// taskId and pageCount are plain ints, so they start at zero until assigned.
        /// </summary>
        private int taskId;
        private int pageCount;

        public string Identifier
        {
            get { return this.identifier; }
            set { this.identifier = value; }
        }
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }
        public string Summary
        {
            get { return this.summary; }
            set { this.summary = value; }
        }
        public string Address
        {
            get { return this.address; }
            set { this.address = value; }
        }
        public string Phone
        {
            get { return this.phone; }
            set { this.phone = value; }
        }
        public string Email
        {
            get { return this.email; }
            set { this.email = value; }
        }
        public string Website
        {
            get { return this.website; }
            set { this.website = value; }
        }
        /// <summary>
        /// Code has no setter, so only code inside RecordDetails can change the code field.
        /// </summary>
        public string Code
        {
            get { return this.code; }
        }
    }
}
