/*
 * Holds a contact's first and last names as plain read-write properties with no validation or
 * trimming, so null and empty strings are stored exactly as given.
 */
using System.Runtime.CompilerServices;
using Lv;
using Lv.Database;
using Lv.Http;

namespace Contacts
{
    public class Contact
    {
        string firstName;

        string lastName;

        string fullName;

        EShopStats.App.SiteSpider spider;

        string url;

        string html;

        SQLite database;

        EShopStats.App.CrawlRequest request;

        int count;

        public string FirstName
        {
            get
            {
                return this.firstName;
            }
            set
            {
                this.firstName = value;
            }
        }

        public string LastName
        {
            get
            {
                return this.lastName;
            }
            set
            {
                this.lastName = value;
            }
        }

        /// <summary>
        /// Read-only to callers: the value comes only from the private fullName field, and setting
        /// FirstName or LastName does not change it.
        /// </summary>
        public string FullName
        {
            get
            {
                return this.fullName;
            }
        }
    }
}
