using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Sites.Suning
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class CrawlMessages
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal CrawlMessages()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("Sites.Suning.CrawlMessages", typeof(CrawlMessages).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Title
        {
            get { return ResourceManager.GetString("Title", resourceCulture); }
        }
        internal static string Error
        {
            get { return ResourceManager.GetString("Error", resourceCulture); }
        }
        internal static string Warning
        {
            get { return ResourceManager.GetString("Warning", resourceCulture); }
        }
        internal static string Info
        {
            get { return ResourceManager.GetString("Info", resourceCulture); }
        }
        internal static string Success
        {
            get { return ResourceManager.GetString("Success", resourceCulture); }
        }
        internal static string Failed
        {
            get { return ResourceManager.GetString("Failed", resourceCulture); }
        }
        internal static string Cancelled
        {
            get { return ResourceManager.GetString("Cancelled", resourceCulture); }
        }
        internal static string Timeout
        {
            get { return ResourceManager.GetString("Timeout", resourceCulture); }
        }
        internal static string Retry
        {
            get { return ResourceManager.GetString("Retry", resourceCulture); }
        }
        internal static string Skip
        {
            get { return ResourceManager.GetString("Skip", resourceCulture); }
        }
        internal static string Finish
        {
            get { return ResourceManager.GetString("Finish", resourceCulture); }
        }
        internal static string Start
        {
            get { return ResourceManager.GetString("Start", resourceCulture); }
        }
        internal static string Pause
        {
            get { return ResourceManager.GetString("Pause", resourceCulture); }
        }
        internal static string Resume
        {
            get { return ResourceManager.GetString("Resume", resourceCulture); }
        }
        internal static string Status
        {
            get { return ResourceManager.GetString("Status", resourceCulture); }
        }
        internal static string Progress
        {
            get { return ResourceManager.GetString("Progress", resourceCulture); }
        }
        internal static string Unknown
        {
            get { return ResourceManager.GetString("Unknown", resourceCulture); }
        }
        internal static string Empty
        {
            get { return ResourceManager.GetString("Empty", resourceCulture); }
        }
        internal static string Loading
        {
            get { return ResourceManager.GetString("Loading", resourceCulture); }
        }
    }
}
