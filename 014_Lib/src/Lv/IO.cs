using System.IO;

namespace Lv
{
    /// <summary>
    /// File helpers.
    /// </summary>
    public class IO
    {
        /// <summary>
        /// Writes the text to the file as UTF-8 without a byte order mark, replacing what it held.
        /// </summary>
        public static void SaveFile(string path, string text)
        {
            File.WriteAllText(path, text);
        }
    }
}
