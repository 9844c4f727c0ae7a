/*
 * Exercises each content plug-in only through its IBBSEasy hooks, comparing what the hooks return
 * with expected strings and page lists. Outside pages the plug-ins fetch supply the parts of these
 * results that are not in the arguments, such as reply bodies, topic ids and page counts. The
 * plug-ins get no shared setup: each test builds its own instance and calls the hooks in the order
 * it needs.
 */
using System;
using System.Collections.Generic;
using System.Net;
using DorvaVik.Api;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The content plug-ins through their hooks, as the engine holds them (IBBSEasy). Their outside
    /// sites are the web stand-in that tests/run.sh starts and names in http_proxy; its pages are
    /// under tests/data/web.
    /// </summary>
    public class PluginTests
    {
        /// <summary>
        /// Shared expected value for hooks that find no further pages; Assert.Equal compares list
        /// contents, so this one instance can be reused across tests.
        /// </summary>
        private static readonly List<string> None = new List<string>();

        /// <summary>
        /// Builds expected URL lists by formatting the prefix with each number in order, e.g.
        /// Pages("a_{0}", 2, 3) gives ["a_2", "a_3"].
        /// </summary>
        private static List<string> Pages(string prefix, params int[] numbers)
        {
            return new List<int>(numbers).ConvertAll(n => string.Format(prefix, n));
        }

        [Fact]
        public void YouKuTv_AppendsTheRepliesOfEachEpisodeBlock()
        {
            IBBSEasy plugin = new 优酷电视剧.YouKuTv();
            // Two episode blocks; the replies appear in the order the reload ids occur in the
            // html.
            string html = "<a onclick=\"episode.show('reload_1',1)\"></a><a onclick=\"episode.show('reload_2',2)\"></a>";

            Assert.Equal(html + "<reply>{\"ep\":1}{\"ep\":2}</reply>", plugin.ChangeContentHtml("http://www.youku.com/show_page/id_z1a2b3c.html", html));
            // With no episode links the reply element is still appended, only empty.
            Assert.Equal("<p></p><reply></reply>", plugin.ChangeContentHtml("http://www.youku.com/show_page/id_z1a2b3c.html", "<p></p>"));
        }

        [Fact]
        public void NetEasyNews_LeadsFromTheArticleToEveryCommentPage()
        {
            IBBSEasy plugin = new 网易新闻.NetEasyNews();
            string useragent = "";
            bool a = false, b = false, c = false, pages = false, d = false, e = false;
            // BeforeStart takes its settings by ref; the test checks only that the plug-in turns
            // on the fourth flag, the one that enables content-page expansion.
            plugin.BeforeStart("1", ref useragent, new CookieCollection(), ref a, ref b, ref c, ref pages, ref d, ref e, null);
            Assert.True(pages);

            // The article page yields one comment page, built from the boardId and threadId values
            // in the script text, numbered 1.
            List<string> first = plugin.GetContentPages("http://news.163.com/1.html", "replyCount = 12, totalCount = 20, threadId = \"T1\", boardId = \"B\", tieChannel = \"news\",");
            Assert.Equal(new List<string> { "http://comment.news.163.com/cache/newlist/B/T1_1.html" }, first);
            // That first comment page, reporting a count of 95, then yields pages 2 to 4.
            Assert.Equal(Pages("http://comment.news.163.com/cache/newlist/B/T1_{0}.html", 2, 3, 4), plugin.GetContentPages(first[0], "{\"tcount\":95,"));
        }

        [Fact]
        public void NetEasyNews_ExpandsOnlyTheFirstCommentPageWithACount()
        {
            IBBSEasy plugin = new 网易新闻.NetEasyNews();

            // A count of 30 on page 1 adds nothing, and page 2 is never expanded even with a
            // count.
            Assert.Equal(None, plugin.GetContentPages("http://c/T1_1.html", "{\"tcount\":30,"));
            Assert.Equal(None, plugin.GetContentPages("http://c/T1_2.html", "{\"tcount\":95,"));
            // A non-numeric count or an empty replyCount gives an empty list rather than an
            // exception.
            Assert.Equal(None, plugin.GetContentPages("http://c/T1_1.html", "{\"tcount\":none,"));
            Assert.Equal(None, plugin.GetContentPages("http://news.163.com/1.html", "replyCount = ,"));
        }

        [Fact]
        public void PcOnlineComments_FetchesTheWholeArticleAndItsCommentPages()
        {
            IBBSEasy plugin = new PcOnlineComments.PcOnlineComments();
            string page = "http://www.pconline.com.cn/a/1.html";

            // A page that links to its _all.html form is replaced by the content fetched from that
            // link; a page without such a link is returned unchanged.
            Assert.Equal("<p>全文</p>", plugin.ChangeContentHtml(page, "<a href=\"http://www.pconline.com.cn/a/1_all.html\">all</a>"));
            Assert.Equal("<p>one page</p>", plugin.ChangeContentHtml(page, "<p>one page</p>"));
            // The topic id 12345 and the three pages are in neither argument, so they come from
            // what the plug-in looks up for this article.
            Assert.Equal(Pages("http://cmt.pconline.com.cn/topic/a0/r1/p{0}/ps30/t12345.html", 1, 2, 3), plugin.GetContentPages(page, "<p>article</p>"));
        }

        [Fact]
        public void PcOnlineComments_TakesAPhotoPagesCommentsFromThePhoto()
        {
            IBBSEasy plugin = new PcOnlineComments.PcOnlineComments();

            // The photo id 777 in the link leads to topic 888, which again comes from a fetched
            // page rather than from the arguments.
            List<string> pages = plugin.GetContentPages("http://www.pconline.com.cn/source/12.html", "<a href=\"x?onlinephotolib&id=777\">");

            Assert.Equal(Pages("http://cmt.pconline.com.cn/topic/a0/r1/p{0}/ps30/t888.html", 1, 2), pages);
            Assert.Equal(None, plugin.GetContentPages("http://www.pconline.com.cn/b/2.html", "<p>no comment page</p>"));
        }

        [Fact]
        public void ZolComments_ListsCommentPagesFromTheTotalOrItsFallback()
        {
            IBBSEasy plugin = new BBSEasyDemo.ZolComments();

            // The comment URL is built from the iframe's kind_id and doc_id; doc 4567 gives three
            // pages and doc 99 gives two.
            Assert.Equal(Pages("http://comments.zol.com.cn/16/4567_0_{0}.html", 1, 2, 3), plugin.GetContentPages("http://news.zol.com.cn/article/100.html", "<iframe src=\"http://comments.zol.com.cn/iframe_comment?kind_id=16&doc_id=4567\">"));
            Assert.Equal(Pages("http://comments.zol.com.cn/16/99_0_{0}.html", 1, 2), plugin.GetContentPages("http://news.zol.com.cn/article/101.html", "<iframe src=\"http://comments.zol.com.cn/iframe_comment?kind_id=16&doc_id=99\">"));
            Assert.Equal(None, plugin.GetContentPages("http://news.zol.com.cn/article/102.html", "<p>no comments</p>"));
        }

        [Fact]
        public void ZolComments_AutoSpiderReturnsThePagesUpToOnePastTheLast()
        {
            IBBSEasy plugin = new BBSEasyDemo.ZolComments();
            string page = "http://news.zol.com.cn/article/100.html";

            // The fourth argument is parsed as a number: "4" gives three pages, "5" gives null,
            // and an empty string fails to parse.
            Assert.Equal(3, plugin.AutoSpider(page, "", "", "4", "", "").Count);
            Assert.Null(plugin.AutoSpider(page, "", "", "5", "", ""));
            Assert.Throws<FormatException>(() => plugin.AutoSpider(page, "", "", "", "", ""));
        }

        [Fact]
        public void ZolComments_MergesThePagersPagesIntoTheTopic()
        {
            IBBSEasy plugin = new BBSEasyDemo.ZolComments();
            string html = "<div class=\"ad_in_content\">第一页</div><!--end Al_12--><a class=\"act\">1</a><a href=\"4567_2.html\">2</a><a href=\"/article/4567_3.html\">3</a><a href=\"4567_2.html\">下一页</a>";

            // On the article's first page the merged block holds the given page's segment and then
            // those of pages 2 and 3, each only once although the pager links page 2 twice and
            // uses both relative and rooted links; the original html follows the block.
            Assert.Equal("主题[第一页</div>第二页</div>第三页</div>]主题结束" + html, plugin.ChangeContentHtml("http://news.zol.com.cn/article/4567.html", html));
            // A page already numbered with a suffix is left unchanged, so merging happens only
            // from the first page.
            Assert.Equal(html, plugin.ChangeContentHtml("http://news.zol.com.cn/article/4567_1.html", html));
        }
    }
}
