using System.IO;
using AppConfig;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test of a class deriving from this one starts on a fresh live config.db3, restored
    /// from the Configuration copy as Program.Main does and opened by AppState.Bootstrap. They
    /// share one collection, since the platform holds one config database.
    /// </summary>
    [Collection("Config")]
    public abstract class ConfigDatabase
    {
        protected ConfigDatabase()
        {
            if (Globals.DbOperator != null)
            {
                Globals.DbOperator.Close();
            }
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            File.Copy(Paths.BasePath + "config.db3", Paths.DataPath + "config.db3", true);
            AppState.Bootstrap.Initialize();
        }
    }
}
