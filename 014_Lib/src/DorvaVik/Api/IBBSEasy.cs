using System.Collections.Generic;
using System.Net;
using Super.Parse;

namespace DorvaVik.Api
{
    /// <summary>
    /// A content plug-in's hooks into a collection job. The engine calls BeforeStart first; the
    /// flags it sets switch the optional hooks on. ChangeStepHtml and ChangeContentHtml are always
    /// called. The order is MakeStartAddress, ChangeStepHtml, GetContentHtml, ChangeContentHtml,
    /// GetContentPages, AutoSpider, then BeforeSave and DownLoadAttach for what is saved.
    /// </summary>
    public interface IBBSEasy
    {
        /// <summary>
        /// Prepares the job: may change the user agent and cookies and switch hooks on. Returns a
        /// message for the job's log.
        /// </summary>
        string BeforeStart(string jobid, ref string useragent, CookieCollection cookie, ref bool useGetContentHtml, ref bool useDownLoadAttach, ref bool useMakeStartAddress, ref bool useGetContentPages, ref bool useAutoSpider, ref bool useBeforeSave, object job);

        /// <summary>
        /// The job's start addresses made from the configured one.
        /// </summary>
        List<string> MakeStartAddress(string urlStartAddress);

        /// <summary>
        /// Runs on the source of each step's page; what it returns is used from then on.
        /// </summary>
        string ChangeStepHtml(string pageurl, string html);

        /// <summary>
        /// Collects the content page itself; when it returns nothing, the ChangeStepHtml value is used.
        /// </summary>
        string GetContentHtml(string pageurl);

        /// <summary>
        /// Runs on the content page's source; what it returns is used from then on.
        /// </summary>
        string ChangeContentHtml(string pageurl, string html);

        /// <summary>
        /// The further pages of the content.
        /// </summary>
        List<string> GetContentPages(string pageurl, string html);

        /// <summary>
        /// Downloads an attachment of the content.
        /// </summary>
        string DownLoadAttach(SaveFileInfo sfi, string content);

        /// <summary>
        /// Changes the record's values and files before they are saved.
        /// </summary>
        Dictionary<string, string> BeforeSave(Dictionary<string, string> dic, Dictionary<string, List<SaveFileInfo>> files);

        /// <summary>
        /// The pages to collect next for a thread, from where the job stopped last.
        /// </summary>
        List<string> AutoSpider(string PageUrl, string ThreadId, string LastUrl, string CurrentPage, string LastContentMd5, string PostId);

        /// <summary>
        /// Runs when the job ends, with its counts of addresses, contents and posts.
        /// </summary>
        string EndJob(bool handstop, string jobname, string jobid, int url, int content, int post, object job);
    }
}
