using System.Drawing;
using System.Windows.Forms;

namespace App.Ui
{
    /// <summary>
    /// The page collector's name and version, as the platform shows them.
    /// </summary>
    public static class LsApp
    {
        public static string AppName = "页面采集器";

        public static string VersionName
        {
            get { return typeof(LsApp).Assembly.GetName().Version.ToString(2); }
        }
    }

    /// <summary>
    /// The page collector's pictures; blank placeholders.
    /// </summary>
    public static class FormResource
    {
        public static readonly Image JobTreeImage = new Bitmap(11, 11);
    }

    /// <summary>
    /// The tree of the collector's jobs, docked in the main window.
    /// </summary>
    public class ProjectTreeForm : Lv.Docking.DockContent
    {
    }

    /// <summary>
    /// The page collector's settings.
    /// </summary>
    public class SpiderConfig
    {
    }

    /// <summary>
    /// The options of the collector's scheduler.
    /// </summary>
    public class SpiderOptions
    {
    }

    /// <summary>
    /// Watches the collector's job files for changes.
    /// </summary>
    public class FileWatcherTime
    {
    }

    /// <summary>
    /// The editor of a job's script.
    /// </summary>
    public class ScriptEditorForm : Form
    {
    }
}
