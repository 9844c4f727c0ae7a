namespace Lv
{
    /// <summary>
    /// Starting other programs.
    /// </summary>
    public class Process
    {
        /// <summary>
        /// Opens the file or address with the program the system has for it.
        /// </summary>
        public static void ProcessStart(string fileOrUrl)
        {
            System.Diagnostics.Process.Start(fileOrUrl);
        }
    }
}
