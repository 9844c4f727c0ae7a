using AppConfig;

namespace AppState
{
    /// <summary>
    /// Start-up of the platform's services, called by Program.Main once config.db3 is in place.
    /// </summary>
    public static class Bootstrap
    {
        /// <summary>
        /// Opens the local config database, Paths.DataPath + "config.db3", as Globals.DbOperator.
        /// </summary>
        public static void Initialize()
        {
            Globals.DbOperator = new Lv.Database.SQLite(Paths.DataPath + "config.db3");
            Globals.DbOperator.Open();
        }

        /// <summary>
        /// Starts the job scheduler (App.MainUi.JobScheduler, in 010_App, not in the build yet).
        /// </summary>
        public static void Start()
        {
        }
    }
}
