using SpiderModels;
using Lv;
using Lv.Docking;
using LorlaLor;
using Super;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;

namespace App.Ui
{
    /// <summary>
    /// Implements the host's DorvaVik.Api.IApp contract. Most state is static, so every instance
    /// shares one config, icon, welcome form and project tree.
    /// </summary>
    public class SpiderApp : DorvaVik.Api.IApp
    {
        /// <summary>
        /// Static and created nowhere in this class, so it stays null until other code assigns it.
        /// </summary>
        private static System.Threading.Timer timer;
        private static ProjectTreeForm projectTree;
        public static string AppDataPath;
        public static string AppCompany;
        /// <summary>
        /// Shared by all instances. Anything that reads it before it is assigned gets null.
        /// </summary>
        public static SpiderConfig Config;
        private static DockContent welcomeForm;
        /// <summary>
        /// AppIco returns this field directly, so the host sees null until something assigns it.
        /// </summary>
        public static Icon DefaultIcon;
        /// <summary>
        /// Static flag shared across instances, unlike the per-instance state field below.
        /// </summary>
        private static bool initialized;
        private int state;
        /// <summary>
        /// Public and mutable, so any caller can change this culture tag for the whole process.
        /// </summary>
        public static string AppCulture = "发布区";
        private string tag;

        #region App实现

        /// <summary>
        /// Forwarded from LsApp, so the name the host shows always matches LsApp.AppName.
        /// </summary>
        public string AppName
        {
            get
            {
                return LsApp.AppName;
            }
        }

        public string AppVersion
        {
            get
            {
                return LsApp.VersionName;
            }
        }

        /// <summary>
        /// The host shows this image in its job tree. The name suggests an 11x11 size, but the
        /// getter does not check it.
        /// </summary>
        public Image JobTreeAppImage11X11
        {
            get
            {
                return FormResource.JobTreeImage;
            }
        }

        /// <summary>
        /// Returns the static field, so every instance hands the host the same welcome form, or
        /// null if it was never set.
        /// </summary>
        public DockContent WelcomeForm
        {
            get
            {
                return welcomeForm;
            }
        }

        public Icon AppIco
        {
            get
            {
                return DefaultIcon;
            }
        }

        /// <summary>
        /// A fixed identifier string the host can use to tell this plug-in apart from others.
        /// Changing it changes how the host keys the plug-in.
        /// </summary>
        public string AppEnglish
        {
            get
            {
                return "app_页面采集器";
            }
        }

        public string AppDescription
        {
            get
            {
                // Returned as is, without a resource lookup.
                return "OOl00001";
            }
        }

        /// <summary>
        /// Job files are recognised by this extension, which includes the leading dot. Files saved
        /// under an old extension would stop matching if it changed.
        /// </summary>
        public string JobFileExt
        {
            get
            {
                return ".oeo";
            }
        }

        /// <summary>
        /// Intentionally empty, so host shutdown triggers no cleanup here.
        /// </summary>
        public void Environment_Exit()
        {
        }

        /// <summary>
        /// Returning null means the plug-in adds no job context menu.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip JobContextMenuStrip
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returning null means the plug-in contributes no extension menu.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem ExtensionMenu
        {
            get
            {
                return null;
            }
        }
        #endregion
    }
}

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
        /// Created lazily by Manager on first access and then reused.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        ///返回此类使用的缓存的 ResourceManager 实例。
        ///</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager Manager
        {
            get
            {
                // Creation is not locked, so two threads racing here may each build a manager.
                // Both resolve the same resources, so the result does not differ.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource name exactly. A mismatch only
                    // fails at the first GetObject call, not here.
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
                // Null means lookups use the current thread's CurrentUICulture.
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap AddImage
        {
            get
            {
                // Property names do not match resource keys, e.g. AddImage loads "editor16".
                // Search by key when swapping an image.
                object obj = Manager.GetObject("editor16", Culture);
                // A missing key returns null. A resource of a different type throws
                // InvalidCastException here.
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
                // Returns null if the key is absent in every culture.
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
                object obj = Manager.GetObject("rejump", Culture);
                // The cast requires the resource to be stored as binary data.
                return ((byte[])(obj));
            }
        }
    }
}
