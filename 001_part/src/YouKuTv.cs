/*
 * A crawler plugin that only changes fetched show pages. ChangeContentHtml finds each episode
 * reload marker in a page, requests that marker's episode data as JSON from youku.com, and appends
 * the responses, wrapped in one reply element, after the original HTML. getInside takes the show
 * id for those requests from the page address. The other hooks pass the HTML through unchanged or
 * return null, and BeforeStart returns a status string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DorvaVik.Api;
using System.Net;
using System.Text.RegularExpressions;
using Super.Parse;

namespace 优酷电视剧
{
    public class YouKuTv : IBBSEasy, ICloneable, IDisposable
    {

        #region IBBSEasy 成员

        public string BeforeStart(string jobid, ref string useragent, CookieCollection cookie, ref bool useGetContentHtml, ref bool useDownLoadAttach, ref bool useMakeStartAddress, ref bool useGetContentPages, ref bool useAutoSpider, ref bool useBeforeSave, object job)
        {
            return "优酷电视剧插件加载成功";
        }

        public List<string> MakeStartAddress(string urlStartAddress)
        {
            return null;
        }

        public string ChangeStepHtml(string pageurl, string html)
        {
            return html;
        }

        public string GetContentHtml(string pageurl)
        {
            return null;
        }

        public string ChangeContentHtml(string pageurl, string html)
        {
            // Each match captures the digits after reload_, so episode.show('reload_3' yields 3.
            MatchCollection mc = Regex.Matches(html, @"episode\.show\('reload_(\d+)'");
            StringBuilder sb = new StringBuilder("<reply>");

            foreach (Match m in mc)
            {
                // The {0} slot fills both divid and __ro. For id 3, both become reload_3. The {1}
                // slot is the show's id, taken from the page address (id_XXX.html).
                string url = string.Format("http://www.youku.com/show_episode/id_{1}.html?dt=json&divid={0}&__rt=1&__ro={0}", "reload_" + m.Groups[1].Value, getInside(pageurl, "id_", ".html"));
                // A new WebClient is made for each marker and the downloads run one after another.
                // There is no catch, so a failed request throws out of the method and nothing is
                // returned.
                WebClient wc = new WebClient();
                wc.Encoding = Encoding.UTF8;
                string json = wc.DownloadString(url);
                sb.Append(json);
            }

            sb.Append("</reply>");

            // The wrapper is always appended, so a page with no markers comes back ending in
            // "<reply></reply>".
            return html + sb.ToString();
        }

        /// <summary>
        /// Returns the text between the first startstr and the next endstr after it, matched
        /// case-insensitively, or "" when either is missing. For example, .../id_abc.html gives
        /// abc.
        /// </summary>
        private string getInside(string str, string startstr, string endstr)
        {
            int start = str.IndexOf(startstr, StringComparison.OrdinalIgnoreCase);
            if (start <= -1)
            {
                return "";
            }
            int end = str.IndexOf(endstr, start + startstr.Length, StringComparison.OrdinalIgnoreCase);
            if (end == -1)
            {
                return "";
            }
            if (start >= end)
            {
                return "";
            }
            int inside = start + startstr.Length;
            // An empty span, as in id_.html, also gives "".
            if (inside > 0 && end > inside)
            {
                return str.Substring(inside, end - inside);
            }
            return "";
        }


        public List<string> GetContentPages(string pageurl, string html)
        {
            return null;
        }

        public string DownLoadAttach(SaveFileInfo sfi, string content)
        {
            return null;
        }

        public Dictionary<string, string> BeforeSave(Dictionary<string, string> dic, Dictionary<string, List<SaveFileInfo>> files)
        {
            return null;
        }

        public List<string> AutoSpider(string PageUrl, string ThreadId, string LastUrl, string CurrentPage, string LastContentMd5,string PostId)
        {
            return null;
        }

        public string EndJob(bool handstop, string jobname, string jobid, int url, int content, int post, object job)
        {
            return null;
        }

        #endregion

        #region ICloneable 成员

        /// <summary>
        /// MemberwiseClone gives a shallow copy, and the class has no fields to share.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
        }

        #endregion
    }

}
