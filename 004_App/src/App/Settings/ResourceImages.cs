/*
 * Gives typed, read-only access to resources embedded in the assembly under the base name
 * CalleTec.LsResource. Every property goes through Manager, which builds the ResourceManager on
 * first use and then keeps it. Each lookup passes Culture, so setting Culture once changes every
 * later lookup. Image properties cast the found object to Bitmap or Icon, two properties read
 * strings and ResourceBytes reads a byte array. The property names do not follow the resource
 * keys, so the key written in each getter is what decides the result.
 */
namespace App.Settings
{
    ///<summary>
    ///一个强类型的资源类，用于查找本地化的字符串等。
    ///</summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class ResourceImages
    {

        /// <summary>
        /// Built lazily by Manager and reused afterwards; it stays null until the first property
        /// read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default, and a null culture makes ResourceManager lookups use the current
        /// thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        ///返回此类使用的缓存的 ResourceManager 实例。
        ///</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager Manager
        {
            get
            {
                // Only the first read builds the manager, and later reads return the same
                // instance, so the base name and assembly are fixed from then on.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name is resolved inside the assembly that holds ResourceImages, not
                    // against this class's namespace, so the resources must be embedded there as
                    // CalleTec.LsResource.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalleTec.LsResource", typeof(ResourceImages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///使用此强类型资源类，为所有资源查找
        ///重写当前线程的 CurrentUICulture 属性。
        ///</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            // Takes effect on the next property read; objects already returned are not refreshed.
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap AddImage
        {
            get
            {
                // GetObject returns null when no culture in the fallback chain has the key, and
                // casting null gives null. An entry of another type makes the cast throw
                // InvalidCastException.
                object obj = Manager.GetObject("editor16", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap RemoveImage
        {
            get
            {
                object obj = Manager.GetObject("job", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon ApplicationIcon
        {
            get
            {
                // This property casts to Icon, unlike the other image properties, so an entry
                // stored as a bitmap would make this cast throw.
                object obj = Manager.GetObject("rendator", Culture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap EditImage
        {
            get
            {
                object obj = Manager.GetObject("framework16", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SaveImage
        {
            get
            {
                object obj = Manager.GetObject("home16", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap OpenImage
        {
            get
            {
                object obj = Manager.GetObject("home32", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap RefreshImage
        {
            get
            {
                // OpenImage, SaveImage and RefreshImage each read their own key, so changing one
                // key affects only that property.
                object obj = Manager.GetObject("home48", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap StopImage
        {
            get
            {
                object obj = Manager.GetObject("job15", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap RunImage
        {
            get
            {
                object obj = Manager.GetObject("job_join", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PauseImage
        {
            get
            {
                object obj = Manager.GetObject("job_normal", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ExportImage
        {
            get
            {
                object obj = Manager.GetObject("deep32", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ImportImage
        {
            get
            {
                object obj = Manager.GetObject("clound", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SearchImage
        {
            get
            {
                object obj = Manager.GetObject("smart32", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FolderImage
        {
            get
            {
                object obj = Manager.GetObject("delete16", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FileImage
        {
            get
            {
                object obj = Manager.GetObject("delete32", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap HelpImage
        {
            get
            {
                object obj = Manager.GetObject("up16", Culture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DefaultText
        {
            get
            {
                // GetString returns null for a missing key and throws InvalidOperationException
                // when the entry is not a string.
                return Manager.GetString("core", Culture);
            }
        }

        internal static string FallbackText
        {
            get
            {
                return Manager.GetString("webview", Culture);
            }
        }

        internal static byte[] ResourceBytes
        {
            get
            {
                // The entry must be stored as a byte array, or the cast throws.
                object obj = Manager.GetObject("rejump", Culture);
                return ((byte[])(obj));
            }
        }
    }
}
