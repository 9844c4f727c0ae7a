/*
 * Adapts comment pages of a site on cmt.pconline.com.cn for a crawler that drives it through the
 * IBBSEasy hooks. BeforeStart switches on the content-page hook. The crawler then calls
 * GetContentPages, which asks the comment service for a thread id and a comment total and builds
 * one URL per page of 30 comments. ChangeContentHtml can swap a page's html for its single-page
 * "_all" version. Most other hooks return an empty value or null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Windows.Forms;
using Lv;
using Lv.Http;
using DorvaVik;
using DorvaVik.Api;
using Super.Parse;
using System.IO;

namespace PcOnlineComments
{
	public class PcOnlineComments:IBBSEasy
	{
        #region  IBBSEasy 成员

        public List<string> AutoSpider(string PageUrl, string ThreadId, string LastUrl, string CurrentPage, string LastContentMd5, string PostId)
        {

            return new List<string>() ;
        }

        public Dictionary<string, string> BeforeSave(Dictionary<string, string> dic, Dictionary<string, List<SaveFileInfo>> files)
        {

            return new Dictionary<string, string>() ;
        }

        public string BeforeStart(string jobid, ref string useragent, CookieCollection cookie, ref bool useGetContentHtml, ref bool useDownLoadAttach, ref bool useMakeStartAddress, ref bool useGetContentPages, ref bool useAutoSpider, ref bool useBeforeSave, object job)
        {
            // Only this flag is set; every other ref flag keeps the value the caller passed in.
            useGetContentPages = true;
            return null ;
        }

        public string ChangeContentHtml(string pageurl, string html)
        {
            // ".../a.html" becomes ".../a_all.html". If the page links to that address, the
            // combined page is fetched through the system proxy, decoded as gb2312, and returned
            // instead of the given html.
            string all = pageurl.Replace(".html", "_all.html");
            if (html.Contains(all))
            {
                HttpProc h = new HttpProc();
                h.Address = all;
                h.WebProxy = WebRequest.GetSystemWebProxy();
                h.Encoding = Encoding.GetEncoding("gb2312");
                h.Proc();
                return h.ResHtml;
            }
          
            return html;
        }

        public string ChangeStepHtml(string pageurl, string html)
        {
            return html;
        }

        public string DownLoadAttach(SaveFileInfo sfi, string content)
        {

            return "";
        }

        public string EndJob(bool handstop, string jobname, string jobid, int url, int content, int post, object job)
        {
            return "";
        }

        public string GetContentHtml(string pageurl)
        {
            return "";
        }

        public List<string> GetContentPages(string pageurl, string html)
        {
            List<string> list = new List<string>() ;
            string threadId = "";
            string total = "";
            // An empty id selects the article lookup through entry.jsp. A non-empty id selects the
            // photo-gallery lookup through get_data.jsp.
            string id = Text.GetInsideStr(html, "onlinephotolib&id=", "\"");
            if (id == "")
            {
                string iframeurl = string.Format("http://cmt.pconline.com.cn/entry.jsp?url={0}", pageurl);
                HttpProc hc = new HttpProc();
                hc.Address = iframeurl;
                hc.Proc();
                threadId = Text.GetInsideStr(hc.ResHtml, "0/t", ".");
                total = Text.GetInsideStr(hc.ResHtml, "comment_total(*)>", "<");
            }

            else
            {
                string realpage = pageurl.Replace("source/" + Path.GetFileName(pageurl), "photo/" + id + ".html");
               
                string iframeurl = string.Format("http://cmt.pconline.com.cn/action/topic/get_data.jsp?callback=callback&url={0}", realpage);
                HttpProc h = new HttpProc();
                h.Address = iframeurl;
                h.Proc();
                threadId = Text.GetInsideStr(h.ResHtml, "0/t", ".");
                total = Text.GetInsideStr(h.ResHtml, "total\":", ",");
            }
            // If either extracted value is not an integer, the returned list stays empty.
            if (CheckInput.IsInt(threadId) && CheckInput.IsInt(total))
            {
                // Rounds up at 30 comments per page. For example, a total of 61 gives 61/30 =
                // 2.03, so 3 pages, p1 to p3.
                int page = (int)Math.Ceiling(double.Parse(total) / 30d);
                for (int i = 0; i < page; i++)
                {
                    list.Add(string.Format("http://cmt.pconline.com.cn/topic/a0/r1/p{0}/ps30/t{1}.html", i + 1, threadId));

                }
            }
            return list;
        }

        public List<string> MakeStartAddress(string urlStartAddress)
        {
            return null ;
        }

        #endregion

        #region ICloneable 成员

        public object Clone()
        {
            // Produces a shallow copy. The class declares no fields of its own.
            return this.MemberwiseClone();
        }

        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
        }

        #endregion
	}
}
