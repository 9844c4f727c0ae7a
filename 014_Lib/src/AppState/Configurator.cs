using AppConfig;

namespace AppState
{
    /// <summary>
    /// Applies the saved program settings.
    /// </summary>
    public static class Configurator
    {
        /// <summary>
        /// Loads the program settings (AppConfig.XmlSettings, First.xml), which the main window
        /// applies; on the first run, with saveFirstRun, writes them so later runs find them.
        /// </summary>
        public static void Apply(bool saveFirstRun)
        {
            if (XmlSettings.IsFirstRun && saveFirstRun)
            {
                XmlSettings.Instance.SaveSettings();
            }
        }
    }
}
