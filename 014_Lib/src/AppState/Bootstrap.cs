namespace AppState
{
    /// <summary>
    /// Start-up of the platform's services, called by Program.Main once config.db3 is in place.
    /// </summary>
    public static class Bootstrap
    {
        /// <summary>
        /// Opens the local config database and loads the extensions. Both come with 011_AppCatalog
        /// (AppConfig.Globals.DbOperator, ExtensionRegistry), which is not in the build yet.
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Starts the job scheduler (App.MainUi.JobScheduler, in 010_App, not in the build yet).
        /// </summary>
        public static void Start()
        {
        }
    }
}
