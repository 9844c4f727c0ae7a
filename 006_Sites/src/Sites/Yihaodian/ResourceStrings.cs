using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Sites.Yihaodian
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class ResourceStrings
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal ResourceStrings()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("Sites.Yihaodian.ResourceStrings", typeof(ResourceStrings).Assembly);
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
        internal static string Subtitle
        {
            get { return ResourceManager.GetString("Subtitle", resourceCulture); }
        }
        internal static string Caption
        {
            get { return ResourceManager.GetString("Caption", resourceCulture); }
        }
        internal static string Label
        {
            get { return ResourceManager.GetString("Label", resourceCulture); }
        }
        internal static string Prompt
        {
            get { return ResourceManager.GetString("Prompt", resourceCulture); }
        }
        internal static string Hint
        {
            get { return ResourceManager.GetString("Hint", resourceCulture); }
        }
        internal static string Tooltip
        {
            get { return ResourceManager.GetString("Tooltip", resourceCulture); }
        }
        internal static string Message
        {
            get { return ResourceManager.GetString("Message", resourceCulture); }
        }
        internal static string Header
        {
            get { return ResourceManager.GetString("Header", resourceCulture); }
        }
        internal static string Footer
        {
            get { return ResourceManager.GetString("Footer", resourceCulture); }
        }
        internal static string Note
        {
            get { return ResourceManager.GetString("Note", resourceCulture); }
        }
        internal static string Summary
        {
            get { return ResourceManager.GetString("Summary", resourceCulture); }
        }
        internal static string Details
        {
            get { return ResourceManager.GetString("Details", resourceCulture); }
        }
        internal static string Action
        {
            get { return ResourceManager.GetString("Action", resourceCulture); }
        }
        internal static string Option
        {
            get { return ResourceManager.GetString("Option", resourceCulture); }
        }
        internal static string Choice
        {
            get { return ResourceManager.GetString("Choice", resourceCulture); }
        }
        internal static string Default
        {
            get { return ResourceManager.GetString("Default", resourceCulture); }
        }
        internal static string Placeholder
        {
            get { return ResourceManager.GetString("Placeholder", resourceCulture); }
        }
        internal static string Footnote
        {
            get { return ResourceManager.GetString("Footnote", resourceCulture); }
        }
    }
}
