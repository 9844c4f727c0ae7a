namespace Lv.Db
{
    /// <summary>
    /// The Access database of the host program.
    /// </summary>
    public class Access
    {
        public static string HostDbPath;
    }
}
