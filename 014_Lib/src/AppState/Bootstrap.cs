using System.Windows.Forms;
using App.MainUi;
using AppConfig;
using Quartz.Impl;

namespace AppState
{
    /// <summary>
    /// Start-up of the platform's services, called by Program.Main once config.db3 is in place.
    /// </summary>
    public static class Bootstrap
    {
        /// <summary>
        /// Opens the local config database, Paths.DataPath + "config.db3", as Globals.DbOperator,
        /// and loads the extensions of its catalogue (ExtensionRegistry), making the current one
        /// Globals._atcIEApp.
        /// </summary>
        public static void Initialize()
        {
            Globals.DbOperator = new Lv.Database.SQLite(Paths.DataPath + "config.db3");
            Globals.DbOperator.Open();
            ExtensionRegistry.InitializeExtensions();
        }

        /// <summary>
        /// Builds and starts the job scheduler (JobScheduler.Scheduler), which is shut down when
        /// the program exits.
        /// </summary>
        public static void Start()
        {
            JobScheduler.Scheduler = new StdSchedulerFactory().GetScheduler().Result;
            JobScheduler.Scheduler.Start().Wait();
            Application.ApplicationExit += (sender, e) => JobScheduler.Scheduler.Shutdown().Wait();
        }
    }
}
