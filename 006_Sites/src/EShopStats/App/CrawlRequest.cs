/*
 * Holds the settings for one crawl request: extra headers, a numeric limit, a referer, an HTTP
 * method, a body and its content type. Each property simply reads or writes its private field,
 * with no checks and no defaults set here.
 */
using System.Collections.Generic;

namespace EShopStats.App
{
    public class CrawlRequest
    {
        /// <summary>
        /// With no constructor, headers stays null and limit stays 0 until a caller assigns them,
        /// so readers must handle both.
        /// </summary>
        Dictionary<string, string> headers;
        int limit;
        string referer;
        string method;
        string body;
        string contentType;

        public Dictionary<string, string> Headers
        {
            get { return headers; }
            set { headers = value; }
        }
        public int Limit
        {
            get { return limit; }
            set { limit = value; }
        }
        public string Referer
        {
            get { return referer; }
            set { referer = value; }
        }
        public string Method
        {
            get { return method; }
            set { method = value; }
        }
        public string Body
        {
            get { return body; }
            set { body = value; }
        }
        public string ContentType
        {
            get { return contentType; }
            set { contentType = value; }
        }
    }
}
