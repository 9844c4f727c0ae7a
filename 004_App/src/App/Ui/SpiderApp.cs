/*
 * Gives the page collector to its host through IApp getters. The name and version come from LsApp,
 * the tree image from FormResource, and the icon and welcome form from static fields. The English
 * name, the description and the job-file extension are constants. Both menu getters return null,
 * so the host gets no job context menu and no extension menu.
 */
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
        private static System.Threading.Timer timer;
        private static ProjectTreeForm projectTree;
        public static string AppDataPath;
        public static string AppCompany;
        public static SpiderConfig Config;
        private static DockContent welcomeForm;
        public static Icon DefaultIcon;
        private static bool initialized;
        private int state;
        public static string AppCulture = "发布区";
        private string tag;

        #region App实现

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

        public Image JobTreeAppImage11X11
        {
            get
            {
                return FormResource.JobTreeImage;
            }
        }

        public DockContent WelcomeForm
        {
            get
            {
                // The static field is shared by every instance, and this returns null while it is
                // unset.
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
                return "OOl00001";
            }
        }

        public string JobFileExt
        {
            get
            {
                // Includes the leading dot, which is the form Path.GetExtension returns, so the
                // two compare directly.
                return ".oeo";
            }
        }

        public void Environment_Exit()
        {
        }

        public System.Windows.Forms.ContextMenuStrip JobContextMenuStrip
        {
            get
            {
                // Null here means job nodes get no context menu.
                return null;
            }
        }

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
