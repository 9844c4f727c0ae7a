/*
 * Holds database connection settings in static members only, so every caller shares one host,
 * port, user, password, XmlSettings store and SpiderOptions.
 */
using Super.Parse;
using System.Windows.Forms;
using DorvaVik.Api;
using Super;
using Super.DatabaseUI;

namespace App.Ui
{
    public class DatabaseConfig
    {

        private static string cachedHost;
        private static string cachedPort;
        private static string cachedUser;
        private static string cachedPassword;
        public static XmlSettings Store;
        public static SpiderOptions Scheduler;   

        
        /// <summary>
        /// Auto-property storage, separate from cachedHost and the other cached fields.
        /// </summary>
        public static string Host { get; set; }
        public static string Port { get; set; }

        public static string User { get; set; }
        public static string Password { get; set; }
    }
}
