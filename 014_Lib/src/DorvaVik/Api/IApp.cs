using System.Drawing;
using System.Windows.Forms;
using Lv.Docking;

namespace DorvaVik.Api
{
    /// <summary>
    /// An extension app that the platform loads from Extensions\ (ExtensionRegistry), keyed by
    /// AppEnglish; its job files are recognised by JobFileExt.
    /// </summary>
    public interface IApp
    {
        string AppName { get; }
        string AppVersion { get; }
        string AppEnglish { get; }
        string AppDescription { get; }

        /// <summary>
        /// The extension of the app's job files, with its leading dot.
        /// </summary>
        string JobFileExt { get; }

        Image JobTreeAppImage11X11 { get; }
        Icon AppIco { get; }
        DockContent WelcomeForm { get; }
        ContextMenuStrip JobContextMenuStrip { get; }
        ToolStripMenuItem ExtensionMenu { get; }

        /// <summary>
        /// Called when the platform exits.
        /// </summary>
        void Environment_Exit();
    }
}
