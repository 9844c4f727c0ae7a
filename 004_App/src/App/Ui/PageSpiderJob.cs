/*
 * Declines every request, article, page-URL and save-file hook of the spider job: each Use flag
 * returns false, and each Change method has an empty body that leaves its arguments as they were.
 * Clone gives callers a separate copy that carries the same field values.
 */
using System;
using System.Collections.Generic;
using DorvaVik.Api;
using LorlaLor;

namespace App.Ui
{
    public partial class PageSpiderJob : ISuperJob, ICloneable, IDisposable, ICalleTec
    {
        public void ChangeArticle(int jobId, Dictionary<string, List<string>> article, string url, string content)
        {
        }

        /// <summary>
        /// The request is passed by ref, so a hook could replace the caller's request object. This
        /// body leaves the caller's reference unchanged.
        /// </summary>
        public void ChangeWebRequest(int jobId, ref System.Net.HttpWebRequest request)
        {
        }

        public bool UseChangeWebRequest
        {
            get { return false; }
        }

        public bool UseGetMultPageUrl
        {
            get { return false; }
        }

        public bool UseGetPagesUrl
        {
            get { return false; }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// A copy of the job plug-in with its values.
        /// </summary>
        public object Clone()
        {
            // This is a shallow copy: both objects refer to the same primaryValue and
            // secondaryValue strings, but reassigning a field on one does not affect the other.
            // The static JobName is not copied and stays shared by all instances.
            return MemberwiseClone();
        }

        public void ChangeStepRequest(ref System.Net.HttpWebRequest request)
        {
        }

        public bool UseGetStepUrls
        {
            get { return false; }
        }

        public bool UseMakeStartAddress
        {
            get { return false; }
        }

        public bool UseChangeSaveFiles
        {
            get { return false; }
        }

        public void ChangeSaveFiles(Dictionary<string, Dictionary<string, KeyValuePair<string, string>>> files, Dictionary<string, string> article)
        {
        }

        private string primaryValue;
        private string secondaryValue;
        public static string JobName;
    }
}
