/*
 * Holds the application title, version, description and URL as static strings that any code can
 * share.
 */
namespace Configuration
{
    public class AppConfig
    {
        public static string AppTitle;
        public static string AppVersion;
        public static string AppDescription;
        public static string AppUrl;
    }
}
