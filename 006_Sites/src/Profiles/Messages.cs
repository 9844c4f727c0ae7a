/*
 * Gives strongly typed, static access to the Profiles.Messages resource strings. Every MessageText
 * property asks a single shared ResourceManager, created on first use, for the key that matches
 * its own name, passing the culture stored in Culture. Setting Culture once changes the language
 * of every later read. Nothing is cached per string, so reading a property twice performs two
 * lookups.
 */
using Lv;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Profiles
{
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Messages
    {
        /// <summary>
        /// Shared by every accessor in the class. It stays null until the ResourceManager property
        /// is first read, then holds the one manager used for all keys.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Null by default; a null culture tells GetString to use CultureInfo.CurrentUICulture at
        /// the time of each call.
        /// </summary>
        private static CultureInfo resourceCulture;
        /// <summary>
        /// All useful members are static, so no instance is needed to read a message.
        /// </summary>
        internal Messages()
        {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // Built on the first read only; later reads return the same manager, so the
                // resource sets it loads are reused rather than reloaded.
                if (object.ReferenceEquals(Messages.resourceMan, null))
                {
                    // The base name must equal the manifest name of the embedded resources in this
                    // assembly. If none match, the first lookup throws
                    // MissingManifestResourceException.
                    Messages.resourceMan = new ResourceManager("Profiles.Messages", typeof(Messages).Assembly);
                }
                return Messages.resourceMan;
            }
        }
        /// <summary>
        /// Because this is static, a value set here applies to every caller of every MessageText
        /// property until it is set again.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return Messages.resourceCulture;
            }
            set
            {
                Messages.resourceCulture = value;
            }
        }
        /// <summary>
        /// Example of the fallback: with Culture set to fr-FR, the lookup tries fr-FR, then fr,
        /// then the neutral resources, and returns the first entry found for this key.
        /// </summary>
        internal static string MessageText01
        {
            get
            {
                // The key is a literal string, not derived from the property name, so the two must
                // be kept equal by hand whenever either one changes.
                return ResourceManager.GetString("MessageText01", Messages.resourceCulture);
            }
        }
        internal static string MessageText02
        {
            get
            {
                return ResourceManager.GetString("MessageText02", Messages.resourceCulture);
            }
        }
        internal static string MessageText03
        {
            get
            {
                return ResourceManager.GetString("MessageText03", Messages.resourceCulture);
            }
        }
        internal static string MessageText04
        {
            get
            {
                return ResourceManager.GetString("MessageText04", Messages.resourceCulture);
            }
        }
        /// <summary>
        /// If no culture in the fallback chain holds this key, GetString returns null instead of
        /// throwing, so the caller receives a null string.
        /// </summary>
        internal static string MessageText05
        {
            get
            {
                return ResourceManager.GetString("MessageText05", Messages.resourceCulture);
            }
        }
        internal static string MessageText06
        {
            get
            {
                return ResourceManager.GetString("MessageText06", Messages.resourceCulture);
            }
        }
        internal static string MessageText07
        {
            get
            {
                return ResourceManager.GetString("MessageText07", Messages.resourceCulture);
            }
        }
        internal static string MessageText08
        {
            get
            {
                return ResourceManager.GetString("MessageText08", Messages.resourceCulture);
            }
        }
        /// <summary>
        /// Like its neighbours, this getter has no side effect beyond the one-time creation of the
        /// shared manager on the very first read.
        /// </summary>
        internal static string MessageText09
        {
            get
            {
                return ResourceManager.GetString("MessageText09", Messages.resourceCulture);
            }
        }
        internal static string MessageText10
        {
            get
            {
                return ResourceManager.GetString("MessageText10", Messages.resourceCulture);
            }
        }
        internal static string MessageText11
        {
            get
            {
                return ResourceManager.GetString("MessageText11", Messages.resourceCulture);
            }
        }
        internal static string MessageText12
        {
            get
            {
                return ResourceManager.GetString("MessageText12", Messages.resourceCulture);
            }
        }
        internal static string MessageText13
        {
            get
            {
                return ResourceManager.GetString("MessageText13", Messages.resourceCulture);
            }
        }
        internal static string MessageText14
        {
            get
            {
                return ResourceManager.GetString("MessageText14", Messages.resourceCulture);
            }
        }
        internal static string MessageText15
        {
            get
            {
                return ResourceManager.GetString("MessageText15", Messages.resourceCulture);
            }
        }
        internal static string MessageText16
        {
            get
            {
                return ResourceManager.GetString("MessageText16", Messages.resourceCulture);
            }
        }
        internal static string MessageText17
        {
            get
            {
                return ResourceManager.GetString("MessageText17", Messages.resourceCulture);
            }
        }
        internal static string MessageText18
        {
            get
            {
                return ResourceManager.GetString("MessageText18", Messages.resourceCulture);
            }
        }
        internal static string MessageText19
        {
            get
            {
                return ResourceManager.GetString("MessageText19", Messages.resourceCulture);
            }
        }
        internal static string MessageText20
        {
            get
            {
                return ResourceManager.GetString("MessageText20", Messages.resourceCulture);
            }
        }
        internal static string MessageText21
        {
            get
            {
                return ResourceManager.GetString("MessageText21", Messages.resourceCulture);
            }
        }
        internal static string MessageText22
        {
            get
            {
                return ResourceManager.GetString("MessageText22", Messages.resourceCulture);
            }
        }
        internal static string MessageText23
        {
            get
            {
                return ResourceManager.GetString("MessageText23", Messages.resourceCulture);
            }
        }
        internal static string MessageText24
        {
            get
            {
                return ResourceManager.GetString("MessageText24", Messages.resourceCulture);
            }
        }
        /// <summary>
        /// The culture argument is passed explicitly on each call, so the thread's UI culture is
        /// used only while Culture is null.
        /// </summary>
        internal static string MessageText25
        {
            get
            {
                return ResourceManager.GetString("MessageText25", Messages.resourceCulture);
            }
        }
        internal static string MessageText26
        {
            get
            {
                return ResourceManager.GetString("MessageText26", Messages.resourceCulture);
            }
        }
        internal static string MessageText27
        {
            get
            {
                return ResourceManager.GetString("MessageText27", Messages.resourceCulture);
            }
        }
        internal static string MessageText28
        {
            get
            {
                return ResourceManager.GetString("MessageText28", Messages.resourceCulture);
            }
        }
        internal static string MessageText29
        {
            get
            {
                return ResourceManager.GetString("MessageText29", Messages.resourceCulture);
            }
        }
        /// <summary>
        /// If the entry under this key holds a non-string object, GetString throws
        /// InvalidOperationException rather than converting it.
        /// </summary>
        internal static string MessageText30
        {
            get
            {
                return ResourceManager.GetString("MessageText30", Messages.resourceCulture);
            }
        }
        internal static string MessageText31
        {
            get
            {
                return ResourceManager.GetString("MessageText31", Messages.resourceCulture);
            }
        }
        internal static string MessageText32
        {
            get
            {
                return ResourceManager.GetString("MessageText32", Messages.resourceCulture);
            }
        }
        internal static string MessageText33
        {
            get
            {
                return ResourceManager.GetString("MessageText33", Messages.resourceCulture);
            }
        }
        internal static string MessageText34
        {
            get
            {
                return ResourceManager.GetString("MessageText34", Messages.resourceCulture);
            }
        }
        internal static string MessageText35
        {
            get
            {
                return ResourceManager.GetString("MessageText35", Messages.resourceCulture);
            }
        }
        internal static string MessageText36
        {
            get
            {
                return ResourceManager.GetString("MessageText36", Messages.resourceCulture);
            }
        }
        internal static string MessageText37
        {
            get
            {
                return ResourceManager.GetString("MessageText37", Messages.resourceCulture);
            }
        }
        internal static string MessageText38
        {
            get
            {
                return ResourceManager.GetString("MessageText38", Messages.resourceCulture);
            }
        }
        internal static string MessageText39
        {
            get
            {
                return ResourceManager.GetString("MessageText39", Messages.resourceCulture);
            }
        }
        internal static string MessageText40
        {
            get
            {
                return ResourceManager.GetString("MessageText40", Messages.resourceCulture);
            }
        }
        internal static string MessageText41
        {
            get
            {
                return ResourceManager.GetString("MessageText41", Messages.resourceCulture);
            }
        }
        /// <summary>
        /// Keys are zero-padded to two digits, so MessageText09 sorts before MessageText10 in
        /// ordinal order, keeping the accessors in numeric order.
        /// </summary>
        internal static string MessageText42
        {
            get
            {
                return ResourceManager.GetString("MessageText42", Messages.resourceCulture);
            }
        }
    }
}
