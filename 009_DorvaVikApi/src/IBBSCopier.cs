using System;
using System.Collections.Generic;
using System.Net;

using Super.Parse;

namespace DorvaVik.Api
{
    /// <summary>
    /// Contract for a thread-copying plug-in. Implementers must also supply Clone and Dispose,
    /// because the interface inherits ICloneable and IDisposable. BeforeStart takes the search data
    /// and both flags by ref, so a plug-in can overwrite them before the crawl. EndJob receives the
    /// result flag, the error text and the theme, loaded-count and page counters.
    /// </summary>
    public interface IBBSCopier : ICloneable, IDisposable
    {

        /// <summary>
        /// 任务开始时，收集数据
        /// </summary>
        /// <param name="Post">检索信息</param>
        /// <param name="CCHeadInfo">会话信息</param>
        /// <param name="bLinkTheme">是否连接主题</param>
        /// <param name="bGetFace">是否获取头像</param>
        string BeforeStart(string sURL, ref string Post, CookieCollection CCHeadInfo, ref bool bLinkTheme, ref bool bGetFace, object Additional);

        /// <summary>
        /// 构造开始地址
        /// </summary>
        List<string> MakeStartAddress(string sURL);

        /// <summary>
        /// 替换HTML结构-准备采集
        /// </summary>
        string ChangeStepHtml(string sRes,string sReplaceLabel);

        /// <summary>
        /// 获得楼层内容
        /// </summary>
        string GetContentHtml(string sRes);

        /// <summary>
        /// 替换基础内容
        /// </summary>
        /// <param name="sRes">原始返回LIST列表元素</param>
        /// <param name="sReplaceLabel">替换需求（比如将地址放置到【用户图片】标签）</param>
        string ChangeContentHtml(string sRes, string sReplaceLabel);

        /// <summary>
        /// 获得是否多页地址
        /// </summary>
        /// <param name="sRes">原始主题或评论列表</param>
        /// <param name="sReplaceLabel">替换需求（比如将地址放置到【用户图片】标签）</param>
        List<string> GetContentPages(string sRes, string sReplaceLabel);
        
        /// <summary>
        /// 下载附件
        /// </summary>
        string DownLoadAttach(SaveFileInfo aFile, string sURL, string sReplaceLabel);

        /// <summary>
        /// 处理重名体
        /// </summary>
        Dictionary<string, string> BeforeSave(Dictionary<string, string> dicColumnValue, Dictionary<string, List<SaveFileInfo>> dictSpecialTypeValue);

        /// <summary>
        /// 结束保存信息
        /// </summary>
        string EndJob(bool bRes, string sErrorInfo, string sURL, int iCurrentTheme, int iLoadedNumber, int iCurrentPage, object Additional);
    }
}
