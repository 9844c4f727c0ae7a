/*
 * Gives the Dangdang site code static, internal access to 26 numbered strings plus a shared
 * ResourceManager and Culture, laid out as the resource builder tool produces them. All values
 * live in static members, so every caller shares them, and the numbered strings can only be read.
 */
namespace Sites.Dangdang {
    /// <summary>
    /// Marks the class as produced by the resource builder tool. DebuggerNonUserCode makes the
    /// debugger step over its members.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ConfigResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null until Culture is set, and shared across the process because it is static.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The internal constructor limits instance creation to this assembly. Since every member
        /// is static, an instance carries no state of its own.
        /// </summary>
        internal ConfigResources() {
        }
        
        /// <summary>
        /// Hidden from the default IntelliSense list by EditorBrowsable Advanced but still
        /// callable. It is get-only, so callers cannot replace it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get;
        }
        
        /// <summary>
        /// The setter stores any value, null included, in the static resourceCulture field without
        /// checks.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// ResourceText01 to ResourceText26 share one shape: static, internal, get-only strings.
        /// Read them by their full name, because the number is not used as an index here.
        /// </summary>
        internal static string ResourceText01 {
            get;
        }
        
        internal static string ResourceText02 {
            get;
        }
        
        internal static string ResourceText03 {
            get;
        }
        
        internal static string ResourceText04 {
            get;
        }
        
        internal static string ResourceText05 {
            get;
        }
        
        internal static string ResourceText06 {
            get;
        }
        
        internal static string ResourceText07 {
            get;
        }
        
        internal static string ResourceText08 {
            get;
        }
        
        internal static string ResourceText09 {
            get;
        }
        
        internal static string ResourceText10 {
            get;
        }
        
        internal static string ResourceText11 {
            get;
        }
        
        internal static string ResourceText12 {
            get;
        }
        
        internal static string ResourceText13 {
            get;
        }
        
        internal static string ResourceText14 {
            get;
        }
        
        internal static string ResourceText15 {
            get;
        }
        
        internal static string ResourceText16 {
            get;
        }
        
        internal static string ResourceText17 {
            get;
        }
        
        internal static string ResourceText18 {
            get;
        }
        
        internal static string ResourceText19 {
            get;
        }
        
        internal static string ResourceText20 {
            get;
        }
        
        internal static string ResourceText21 {
            get;
        }
        
        internal static string ResourceText22 {
            get;
        }
        
        internal static string ResourceText23 {
            get;
        }
        
        internal static string ResourceText24 {
            get;
        }
        
        internal static string ResourceText25 {
            get;
        }
        
        internal static string ResourceText26 {
            get;
        }
    }
}
