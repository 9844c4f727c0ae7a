/*
 * Gives strongly typed access to the Contacts.ResourceStrings embedded resources. Each static text
 * property asks one shared, lazily created ResourceManager for a key equal to its own name,
 * passing the culture held in Culture. Set Culture before reading a text to force a language.
 * Leaving it null lets each lookup use the current thread's UI culture.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Contacts
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal class ResourceStrings
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;
        internal ResourceStrings()
        {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is created on first access and then reused. Its base name must match
                // the embedded resource's manifest name, or lookups throw
                // MissingManifestResourceException.
                if (object.ReferenceEquals(ResourceStrings.resourceMan, null))
                {
                    ResourceStrings.resourceMan = new ResourceManager("Contacts.ResourceStrings", typeof(ResourceStrings).Assembly);
                }
                return ResourceStrings.resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return ResourceStrings.resourceCulture;
            }
            set
            {
                ResourceStrings.resourceCulture = value;
            }
        }
        internal static string ResourceText01
        {
            get
            {
                // Returns null if the key is absent from every culture in the fallback chain.
                return ResourceManager.GetString("ResourceText01", ResourceStrings.resourceCulture);
            }
        }
        internal static string ResourceText02
        {
            get
            {
                return ResourceManager.GetString("ResourceText02", ResourceStrings.resourceCulture);
            }
        }
    }
}
