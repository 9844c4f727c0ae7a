/*
 * Records the outcome of one keyword crawl: the keyword, the page address, a count, a
 * string-to-string item map and the time of the fetch.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Lv.Database;
using System.Web;
using Lv.Http;

namespace Sites.Misc
{
    public class CrawlResult
    {        
        string keyword;
        string url;
        int count;
        Dictionary<string, string> items;
        /// <summary>
        /// FetchedAt is a public field, not a property, and holds DateTime.MinValue until it is
        /// set.
        /// </summary>
        public System.DateTime FetchedAt;

        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }
        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        public int Count
        {
            get { return count; }
            set { count = value; }
        }
        
        /// <summary>
        /// Items has no setter and this class never creates the dictionary, so it reads as null
        /// unless the items field is filled.
        /// </summary>
        public Dictionary<string, string> Items
        {
            get { return items; }
        }
       
    }
}
