using System;
using System.IO;

namespace AppConfig
{
    /// <summary>
    /// The program's folders. Each ends with a separator, so file names are appended directly.
    /// </summary>
    public static class Paths
    {
        /// <summary>
        /// The program folder.
        /// </summary>
        public static string RootPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The shipped configuration files (Configuration\), among them the clean copy of config.db3.
        /// </summary>
        public static string BasePath = RootPath + "Configuration\\";

        /// <summary>
        /// The writable folder holding the live config.db3; created on first use.
        /// </summary>
        public static string DataPath = RootPath + "Data\\";

        /// <summary>
        /// Temporary files; Program.Main falls back to RootPath + "Temp" when it cannot be created.
        /// </summary>
        public static string TempPath = Path.GetTempPath() + "App\\";

        static Paths()
        {
            Directory.CreateDirectory(DataPath);
        }
    }
}
