/*
 * Holds an invoice's title, subtitle and summary strings. Title and Subtitle are read-write with
 * no checks, while Summary is exposed read-only.
 */
using System.Runtime.CompilerServices;
using Lv;
using Lv.Database;
using Lv.Http;

namespace Profiles
{
    public class Invoice
    {
        string title;

        string subtitle;

        string summary;

        EShopStats.App.SiteSpider spider;

        string url;

        string html;

        SQLite database;

        EShopStats.App.CrawlRequest request;

        int count;
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        public string Subtitle
        {
            get
            {
                return this.subtitle;
            }
            set
            {
                this.subtitle = value;
            }
        }

        /// <summary>
        /// Callers can read this but cannot assign it; its value comes only from the private
        /// summary field.
        /// </summary>
        public string Summary
        {
            get
            {
                return this.summary;
            }
        }
    }
}
