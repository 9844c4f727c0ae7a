using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Super.Parse
{
    /// <summary>
    /// Parses an HTML fragment taken from a page.
    /// </summary>
    public class ParseHtml
    {
        private readonly string html;
        private readonly string pageUrl;
        private readonly string keyword;
        private readonly Encoding encoding;

        /// <summary>
        /// The links found by ParLinks, absolute, in page order, each once.
        /// </summary>
        public List<string> Links = new List<string>();

        /// <param name="html">the fragment</param>
        /// <param name="pageUrl">the page it comes from, against which links are resolved</param>
        /// <param name="keyword">only links containing it are kept; "" keeps all</param>
        /// <param name="encoding">the page's encoding, in which non-ASCII characters of a link are escaped</param>
        public ParseHtml(string html, string pageUrl, string keyword, Encoding encoding)
        {
            this.html = html;
            this.pageUrl = pageUrl;
            this.keyword = keyword;
            this.encoding = encoding;
        }

        /// <summary>
        /// Fills Links with the href of each anchor, resolved against the page address; script,
        /// mail and in-page links are left out.
        /// </summary>
        public void ParLinks()
        {
            Links.Clear();
            Uri page = new Uri(pageUrl);
            foreach (Match match in Regex.Matches(html, "<a\\s[^>]*?href\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+))", RegexOptions.IgnoreCase))
            {
                string href = HttpUtility.HtmlDecode(match.Groups[1].Value + match.Groups[2].Value + match.Groups[3].Value).Trim();
                if (href == "" || href.StartsWith("#") || href.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase) || href.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                StringBuilder escaped = new StringBuilder();
                foreach (char c in href)
                {
                    escaped.Append(c < 128 ? c.ToString() : HttpUtility.UrlEncode(c.ToString(), encoding));
                }
                string link = new Uri(page, escaped.ToString()).AbsoluteUri;
                if ((keyword == "" || link.Contains(keyword)) && !Links.Contains(link))
                {
                    Links.Add(link);
                }
            }
        }
    }
}
