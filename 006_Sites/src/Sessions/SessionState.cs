/*
 * Holds one session's token, user agent, request count, start time and a string-keyed data map,
 * all freely readable and writable.
 */
using System;
using System.Collections.Generic;
using Lv;

namespace Sessions
{
    public class SessionState
    {
        string token;

        string userAgent;

        int requestCount;

        Dictionary<string, string> data;

        public string Token
        {
            get
            {
                return this.token;
            }
            set
            {
                this.token = value;
            }
        }

        public string UserAgent
        {
            get
            {
                return this.userAgent;
            }
            set
            {
                this.userAgent = value;
            }
        }

        /// <summary>
        /// A plain counter with no increment logic here: callers set the new value themselves, for
        /// example by reading 3 and assigning 4.
        /// </summary>
        public int RequestCount
        {
            get
            {
                return this.requestCount;
            }
            set
            {
                this.requestCount = value;
            }
        }

        public DateTime StartedAt;

        /// <summary>
        /// The setter swaps the whole dictionary, while the getter hands out the live instance,
        /// which callers can modify in place.
        /// </summary>
        public Dictionary<string, string> Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }
    }
}
