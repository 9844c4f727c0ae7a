using System;
using System.Collections.Generic;
using Configuration;
using EShopStats.Models;

namespace Crawling
{

    /// <summary>
    /// 任务管理公用库
    /// </summary>
    
    public class JobCrawler
    {
        #region
        /// <summary>
        /// 采集任务列表
        /// </summary>
        private List<CrawlTask> crawlTasks;
        /// <summary>
        /// 任务配置
        /// </summary>

        private JobConfig jobConfig;
        /// <summary>
        /// 超级提取本地布局列表
        /// </summary>
        private List<String> localLayouts;

        #endregion
    }
}
