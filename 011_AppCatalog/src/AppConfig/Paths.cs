using System;
using System.IO;

namespace AppConfig
{
    /// <summary>
    /// The program's folders. Each ends with a separator, so file names are appended directly.
    /// </summary>
    public static class Paths
    {
        private static readonly string S = Path.DirectorySeparatorChar.ToString();

        /// <summary>
        /// The program folder.
        /// </summary>
        public static string RootPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + S;

        /// <summary>
        /// The configuration files (Configuration\): the clean copy of config.db3, and those the
        /// program reads and writes, HelpView.xml and First.xml.
        /// </summary>
        public static string BasePath = RootPath + "Configuration" + S;

        /// <summary>
        /// The writable folder holding the live config.db3; created on first use.
        /// </summary>
        public static string DataPath = RootPath + "Data" + S;

        /// <summary>
        /// Temporary files; Program.Main falls back to RootPath + "Temp" when it cannot be created.
        /// </summary>
        public static string TempPath = Path.GetTempPath() + "App" + S;

        /// <summary>
        /// Where module files are unpacked while they are read.
        /// </summary>
        public static string TempDownPath = TempPath;

        /// <summary>
        /// The program's System folder, where module files are written while they are packed.
        /// </summary>
        public static string BinDirectory = RootPath + "System" + S;

        /// <summary>
        /// The extensions, one folder each (Extensions\Name\Name.dll).
        /// </summary>
        public static string LsPubVarExtDllDir = RootPath + "Extensions" + S;

        /// <summary>
        /// The copies of the extension libraries that are loaded, named by their MD5.
        /// </summary>
        public static string MyPubVarExtCacheDir = BinDirectory + "DllCache" + S;

        /// <summary>
        /// The plug-in libraries that import (.dbm) and posting (.wpm) modules bring.
        /// </summary>
        public static string PersonAppPath = RootPath + "Plugins" + S;
        public static string DLLDir = PersonAppPath;
        public static string SoftwareDir = PersonAppPath;

        /// <summary>
        /// The import modules (.dbm) and the posting modules (.wpm).
        /// </summary>
        public static string ModDir = RootPath + "Modules" + S + "Database" + S;
        public static string ScriptDir = RootPath + "Modules" + S + "WebPost" + S;

        static Paths()
        {
            foreach (string folder in new[] { DataPath, MyPubVarExtCacheDir, PersonAppPath, ModDir, ScriptDir })
            {
                Directory.CreateDirectory(folder);
            }
        }
    }
}
