namespace AppState
{
    /// <summary>
    /// Applies the saved program settings.
    /// </summary>
    public static class Configurator
    {
        /// <summary>
        /// Applies AppConfig.XmlSettings (First.xml), saving them on the first run. The settings
        /// come with 011_AppCatalog, which is not in the build yet.
        /// </summary>
        public static void Apply(bool firstRun)
        {
        }
    }
}
