/*
 * Adds thread-comment crawling hooks to the host crawler through IBBSEasy. BeforeStart turns on
 * the AutoSpider and GetContentPages hooks. AutoSpider downloads a page and gets its comment page
 * addresses from GetContentPages. GetContentPages reads an iframe id and a comment total, then
 * builds one address per 30 comments. ChangeContentHtml works on later pages: it pulls a content
 * fragment from the page and from each linked page, then puts the joined fragments in front of the
 * page html. The remaining hooks return null or the html unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DorvaVik.Api;
using Lv.Http;


using Super;
using Super.Parse;

namespace BBSEasyDemo
{
    public class ZolComments : IBBSEasy
    {
        /// <summary>
        /// Lets only one ChangeContentHtml merge, with its extra downloads, run at a time on this
        /// instance.
        /// </summary>
        private Object mergeLock = new object();

        #region IBBSEasy 成员

        public List<string> AutoSpider(string PageUrl, string ThreadId, string LastUrl, string CurrentPage, string LastContentMd5, string PostId)
        {
            #region 当抓取帖子回复在所有页数前面还有回复时使用
            // PageUrl is downloaded here synchronously, so the host never passes its html in.
            HttpProc httpProc = new HttpProc();

            httpProc.Address = PageUrl;
            httpProc.Proc();

            List<string> addresses = GetContentPages(PageUrl, httpProc.ResHtml);

            // With 4 addresses, CurrentPage "5" returns the list (5 >= 5) and "6" returns null;
            // int.Parse throws if CurrentPage is not numeric.
            if (addresses.Count + 1 >= int.Parse(CurrentPage))
            {
                addresses = addresses.GetRange(0, addresses.Count);//截取addresses前addresses.Count的内容。

                return addresses;
            }
            else
            {
                return null;
            }
            #endregion
        }

        public Dictionary<string, string> BeforeSave(Dictionary<string, string> dic, Dictionary<string, List<SaveFileInfo>> files)
        {
            return null;
        }

        public string BeforeStart(string jobid, ref string useragent, System.Net.CookieCollection cookie,
            ref bool useGetContentHtml, ref bool useDownLoadAttach, ref bool useMakeStartAddress, ref bool useGetContentPages, ref bool useAutoSpider,
            ref bool useBeforeSave, object job)
        {
            // Only these two hooks are switched on; the other flags keep the values the host
            // passed in.
            useAutoSpider = true;
            useGetContentPages = true;
            return null;
        }

        public string ChangeContentHtml(string pageurl, string html)
        {
            // Pages ending in "_1.html" and comment-host pages are returned untouched.
            if (pageurl.EndsWith("_1.html") || pageurl.Contains("comments.zol.com.cn"))
                return html;
            else
            {
                lock (mergeLock)
                {
                    Uri uri = new Uri(pageurl);
                    string host = uri.Host;

                    #region 当抓取非第一页时

                    HttpProc httpProc = new HttpProc();
                    string content = "";

                    // The first fragment comes from the current page, between the content div and
                    // the end marker; the link area runs from the active page "1" anchor to the
                    // next-page text.
                    content = Lv.Text.GetInsideStr(html, "<div class=\"ad_in_content\">", "<!--end Al_12-->");
                    string nextUrls = Lv.Text.GetInsideStr(html, "<a class=\"act\">1</a>", "下一页");
                    // Links are resolved against pageurl. Each one is downloaded in order and its
                    // fragment is appended.
                    ParseHtml ph =new ParseHtml(nextUrls,pageurl,"",Encoding.Default);
                    ph.ParLinks();
                    foreach (string link in ph.Links)
                    {
                        httpProc.Address = link;
                        httpProc.Proc();
                        string nexthtml = httpProc.ResHtml;

                        content += Lv.Text.GetInsideStr(nexthtml, "<div class=\"ad_in_content\">", "<!--end Al_12-->");
                    }

                    // The joined fragments are wrapped in marker text and placed before the page's
                    // full original html.
                    content = "主题[" + content + "]主题结束" + html;
                    return content;
                    #endregion
                }
            }
        }

        public string ChangeStepHtml(string pageurl, string html)
        {
            return html;
        }

        public string DownLoadAttach(SaveFileInfo sfi, string content)
        {
            return null;
        }

        public string EndJob(bool handstop, string jobname, string jobid, int url, int content, int post, object job)
        {
            return null;
        }

        public string GetContentHtml(string pageurl)
        {
            return null;
        }
        /// <summary>
        /// 合并评论算法这里是主题。一个帖子的分页抓取由这个算法构造其巴。
        /// </summary>
        /// <param name="pageurl">第一页</param>
        /// <param name="html">第一页的内容</param>
        /// <returns></returns>
        public List<string> GetContentPages(string pageurl, string html)
        {
            // Captures the rest of the iframe address up to the closing quote; an empty result
            // skips straight to the empty list.
            string id = Lv.Text.GetInsideStr(html, "http://comments.zol.com.cn/iframe_comment", "\"");
            if (id != "")
            {

                HttpProc commentFrame = new HttpProc();

                commentFrame.Address = "http://comments.zol.com.cn/iframe_comment" + id;
                commentFrame.Proc();
                string commentHtml = commentFrame.ResHtml;
                //提取评论总数
                string total = Lv.Text.GetInsideStr(commentHtml, "共<span id=\"total2\">", "<");
                if (total == "")
                {
                    // This fallback pattern matches any span; tags are then stripped and the text
                    // trimmed.
                    total = Lv.Text.GetInsideStr(commentHtml, "共<span(*)>", "</span");
                    if (total != "")
                        total = Lv.Text.NoHTML(total);
                    if (total != "")
                        total = total.Trim();
                }

                string kindId = Lv.Text.GetInsideStr(commentHtml, "var kind_id = ", ";");
                string docId = Lv.Text.GetInsideStr(commentHtml, "doc_id = ", ";");

                // Only total and kindId must be integers; docId is inserted unchecked.
                if (Lv.CheckInput.IsInt(total) && Lv.CheckInput.IsInt(kindId))
                {

                    List<string> addresses = new List<string>();
                    // A total of 61 gives Ceiling(61/30) = 3, so the addresses end in _0_1, _0_2
                    // and _0_3; a total of 0 gives none.
                    for (int i = 0; i < Math.Ceiling(double.Parse(total) / 30); i++)
                    {
                        addresses.Add("http://comments.zol.com.cn/" + kindId + "/" + docId + "_0_" + (i + 1).ToString() + ".html");
                    }
                    return addresses;
                }
            }

            // Returns an empty list rather than null, so AutoSpider can read Count safely.
            return new List<string>();
        }

        public List<string> MakeStartAddress(string urlStartAddress)
        {
            return null;
        }

        #endregion
    }
}
