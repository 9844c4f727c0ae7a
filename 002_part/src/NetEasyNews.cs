/*
 * Plugs a news-comment crawler into the host through IBBSEasy. Most hooks return their input
 * unchanged or null, and BeforeStart turns on only the page-discovery flag. GetContentPages does
 * the real work. On an article page it reads the reply count and the thread, board and channel
 * values in the HTML, then builds the first comment-list URL. On a first comment-list page it
 * reads the total count and adds the remaining page URLs at 30 per page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Super;
using Super.Parse;

namespace 网易新闻
{
    /// <summary>
    /// 实现接口如下
    /// 
    /// BeforeStart是任务开始之前的准备工作，可以对页面地址，useragent等等做出更改
    /// MakeStartAddress任务初始地址生成
    /// ChangeStepHtml是在抓取一步骤内容源码之后执行，可以更改，以后的值以更改后为准
    /// GetContentHtml正文为空，取ChangeStepHtml值，可自行采集
    /// ChangeContentHtml是在正文取得之后执行，可以更改，以后的值以更改后为准
    /// GetContentPages可以自动返解析页码，如果已更改正文源码，将会重新调用ChangeContentHtml
    ///  AutoSpider返回LastUrl,CurrentPage,LastContentMd5,PostId，本调用过程中可对ChangeContentHtml已更改的正文进行再次更改
    /// BeforeSave  在以上完毕之后，可以对dic、content保存列表进行处理
    /// </summary>
    public class NetEasyNews : DorvaVik.Api.IBBSEasy
    {
        public string BeforeStart(string jobid, ref string useragent, CookieCollection cookie, ref bool useGetContentHtml, ref bool useDownLoadAttach, ref bool useMakeStartAddress, ref bool useGetContentPages, ref bool useAutoSpider, ref bool useBeforeSave, object job)
        {
            // Only this flag is set here; the other ref flags keep whatever value the caller
            // passed in.
            useGetContentPages = true;
            return "网易新闻评论回复加载成功";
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
            return html;
        }

        public List<string> GetContentPages(string pageurl, string html)
        {
            var list = new List<string>();

            // The "replyCount = " marker tells an article page apart from a comment-list page,
            // which lacks it.
            if (html.Contains("replyCount = "))//这个是新闻主页面
            {
                string replyCount = getInside(html, "replyCount = ", ",");
                string threadId = getInside(html, "threadId = \"", "\"");
                string boardId = getInside(html, "boardId = \"", "\"");
                string tieChannel = getInside(html, "tieChannel = \"", "\"");
                // The pattern is unanchored, so any extracted text holding a digit passes.
                // replyCount serves only as this gate and is not put into the URL.
                if (Regex.IsMatch(replyCount, @"\d+?"))
                {
                    list.Add(string.Format("http://comment.{0}.163.com/cache/newlist/{1}/{2}_{3}.html", tieChannel, boardId, threadId,1));
                }
            }
            else
            {//是评论列表页
                // Only page 1 adds the other pages, so fetching the later pages adds no further
                // URLs.
                if (pageurl.EndsWith("_1.html"))
                {
                    string tcount = getInside(html, "\"tcount\":", ",");
                    if (Regex.IsMatch(tcount, @"\d+?"))
                    {
                        // The loop starts at 1 because page 1 is the current page. A tcount of 75
                        // gives ceiling(2.5) = 3, so i runs 1 and 2 and adds _2 and _3. A tcount
                        // of 30 or less adds nothing.
                        for (int i = 1; i < Math.Ceiling(double.Parse(tcount) / 30); i++)
                        {
                            list.Add(pageurl.Replace("_1.html", "_" + (i + 1) + ".html"));
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the text between the first case-insensitive match of startstr and the next
        /// endstr after it, or "" when either is missing or the span is empty. For "replyCount =
        /// 12," with markers "replyCount = " and "," it yields "12".
        /// </summary>
        private string getInside(string str, string startstr, string endstr)
        {
            int start;
            if ((start = str.IndexOf(startstr, StringComparison.OrdinalIgnoreCase)) > -1)
            {
                int end;
                if ((end = str.IndexOf(endstr, start + startstr.Length, StringComparison.OrdinalIgnoreCase)) == -1)
                {
                    return "";
                }
                if (start >= end)
                {
                    return "";
                }
                int startIndex = start + startstr.Length;
                if (startIndex > 0 && end > startIndex)
                {
                    return str.Substring(startIndex, end - startIndex);
                }
                return "";
            }
            return "";
        }

        public string DownLoadAttach(SaveFileInfo sfi, string floorHtml, string html)
        {

            return null;
        }

        public Dictionary<string, string> BeforeSave(Dictionary<string, string> dic, Dictionary<string, List<SaveFileInfo>> files)
        {
            return null;
        }

        public List<string> AutoSpider(string PageUrl, string ThreadId, string LastUrl, string CurrentPage, string LastContentMd5, string PostId)
        {
            return null;
        }

        public string EndJob(bool handstop, string jobname, string jobid, int url, int content, int post, object job)
        {
            return null;
        }

        public object Clone()
        {
            // The class has no fields, so the shallow copy carries no shared state.
            return this.MemberwiseClone();
        }
        public void Dispose()
        {
        }

        public string DownLoadAttach(SaveFileInfo sfi, string content)
        {
            return null;
        }
    }
}
