/*
 * Settings holder with read-write name, description, priority, URL, keyword and header dictionary,
 * plus a public CreatedAt field.
 */
using System;
using System.Collections.Generic;

namespace Sites.Yihaodian
{
    public class AppSettings
    {
        private string name;
        private string description;
        /// <summary>
        /// A field, not a property; left unassigned it holds DateTime.MinValue.
        /// </summary>
        public DateTime CreatedAt;
        /// <summary>
        /// An int, so priority is zero until set.
        /// </summary>
        private int priority;
        private string url;
        private string keyword;
        private Dictionary<string, string> headers;

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        public int Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }
        public string Url
        {
            get { return this.url; }
            set { this.url = value; }
        }
        public string Keyword
        {
            get { return this.keyword; }
            set { this.keyword = value; }
        }
        /// <summary>
        /// Unlike the tag dictionaries in the other settings classes, Headers has a setter, so
        /// callers may replace the whole dictionary; it is null until set.
        /// </summary>
        public Dictionary<string, string> Headers
        {
            get { return this.headers; }
            set { this.headers = value; }
        }
    }
}
