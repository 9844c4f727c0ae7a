/*
 * Gathers static scheduler state shared across the application: spider dictionaries, a running
 * flag, alias and status-label maps, a message list, lock objects and a Quartz IScheduler.
 */
using DorvaVik.Api;
using Quartz;
using System.Collections.Generic;

namespace App.MainUi
{
    public class JobScheduler
    {
        private static readonly object syncLock = new object();
        private static Dictionary<string, ISpider> spiders;
        private static Dictionary<string, ISpider> runningSpiders;
        public static bool IsRunning;
        public static Dictionary<string, string> Aliases;
        public static Dictionary<JobStatus, string> StatusLabels;
        public static List<string> Messages = new List<string>();
        private static readonly object messageLock = new object();
        public static IScheduler Scheduler;
        private static string basePath;
        /// <summary>
        /// A static get-only auto-property like this one can be given a value only from a static
        /// initializer or the static constructor.
        /// </summary>
        public static int MaxConcurrentJobs
        {
            get;
        }
        public static int RetryLimit
        {
            get;
        }
        public static string BasePath
        {
            get;
        }
    }
}
