/*
 * Exposes named strings, a resource manager and a culture as static, internal members of
 * ShopResources, in the shape the resource builder tool emits. Every member is static, so all
 * callers in the process see one ResourceManager, one Culture and one value per numbered string.
 * The numbered string properties are get-only, so callers can read them but cannot assign them.
 */
namespace Records {
    /// <summary>
    /// Tags the class as output of the resource builder tool. DebuggerNonUserCode below makes the
    /// debugger step over it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ShopResources {
        
        /// <summary>
        /// Static, so a single value backs the whole process rather than one per object.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Starts as null. Culture reads and writes this one static field, so a value set there is
        /// seen by every caller.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// EditorBrowsable Advanced keeps this out of the default IntelliSense list, though code
        /// can still call it. It has no setter, so callers cannot swap the manager.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get;
        }
        
        /// <summary>
        /// Passes straight through to resourceCulture with no checks, so null is accepted and
        /// stored as is.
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
        /// ResourceText01 to ResourceText48 all follow one pattern: static, internal, get-only
        /// strings named by a two-digit number. The number is only part of the name and is not used
        /// as an index anywhere in this class, so refer to each value by its full property name.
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
        
        internal static string ResourceText27 {
            get;
        }
        
        internal static string ResourceText28 {
            get;
        }
        
        internal static string ResourceText29 {
            get;
        }
        
        internal static string ResourceText30 {
            get;
        }
        
        internal static string ResourceText31 {
            get;
        }
        
        internal static string ResourceText32 {
            get;
        }
        
        internal static string ResourceText33 {
            get;
        }
        
        internal static string ResourceText34 {
            get;
        }
        
        internal static string ResourceText35 {
            get;
        }
        
        internal static string ResourceText36 {
            get;
        }
        
        internal static string ResourceText37 {
            get;
        }
        
        internal static string ResourceText38 {
            get;
        }
        
        internal static string ResourceText39 {
            get;
        }
        
        internal static string ResourceText40 {
            get;
        }
        
        internal static string ResourceText41 {
            get;
        }
        
        internal static string ResourceText42 {
            get;
        }
        
        internal static string ResourceText43 {
            get;
        }
        
        internal static string ResourceText44 {
            get;
        }
        
        internal static string ResourceText45 {
            get;
        }
        
        internal static string ResourceText46 {
            get;
        }
        
        internal static string ResourceText47 {
            get;
        }
        
        /// <summary>
        /// Last of the 48 numbered strings. A new entry would continue the same two-digit series.
        /// </summary>
        internal static string ResourceText48 {
            get;
        }
    }
}
