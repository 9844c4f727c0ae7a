/*
 * Holds an order's number, customer name, notes and creator name as strings. Number, CustomerName
 * and Notes are read-write with no validation, while CreatedBy is read-only.
 */
using System.Runtime.CompilerServices;
using Lv;
using Lv.Database;
using Lv.Http;

namespace Profiles
{
    public class Order
    {
        /// <summary>
        /// Kept as a string, so a value such as "007" keeps its leading zeros exactly as given and
        /// no numeric range applies.
        /// </summary>
        string number;

        string customerName;

        string notes;

        string createdBy;

        EShopStats.App.SiteSpider spider;

        string url;

        string html;

        SQLite database;

        EShopStats.App.CrawlRequest request;

        int count;

        public string Number
        {
            get
            {
                return this.number;
            }
            set
            {
                this.number = value;
            }
        }

        public string CustomerName
        {
            get
            {
                return this.customerName;
            }
            set
            {
                this.customerName = value;
            }
        }

        public string Notes
        {
            get
            {
                return this.notes;
            }
            set
            {
                this.notes = value;
            }
        }

        /// <summary>
        /// Read-only to callers; the value comes only from the private createdBy field.
        /// </summary>
        public string CreatedBy
        {
            get
            {
                return this.createdBy;
            }
        }
    }
}
