namespace Lv.UI
{
    /// <summary>
    /// A tool window docked in the main window.
    /// </summary>
    public class ToolWindow : Lv.Docking.DockContent
    {
    }
}
