using System.Collections.Generic;
using System.Net;

namespace DorvaVik.Api
{
    /// <summary>
    /// A job plug-in's hooks on the articles it collects and the files it saves with them.
    /// </summary>
    public interface ISuperJob
    {
        void ChangeArticle(int jobId, Dictionary<string, List<string>> article, string url, string content);
        bool UseChangeSaveFiles { get; }
        void ChangeSaveFiles(Dictionary<string, Dictionary<string, KeyValuePair<string, string>>> files, Dictionary<string, string> article);
    }

    /// <summary>
    /// A job plug-in's hooks on the requests a collection job makes, each switched on by its Use flag.
    /// </summary>
    public interface ICalleTec
    {
        bool UseChangeWebRequest { get; }
        void ChangeWebRequest(int jobId, ref HttpWebRequest request);
        void ChangeStepRequest(ref HttpWebRequest request);
        bool UseGetMultPageUrl { get; }
        bool UseGetPagesUrl { get; }
        bool UseGetStepUrls { get; }
        bool UseMakeStartAddress { get; }
    }

    /// <summary>
    /// Changes a collected value on its way to the target database.
    /// </summary>
    public delegate string DataSwitchCallback(string value);
}
