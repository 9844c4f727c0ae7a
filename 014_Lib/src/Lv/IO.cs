using System.IO;
using System.Text;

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

        /// <summary>
        /// The file's text, read as UTF-8 unless a byte order mark says otherwise.
        /// </summary>
        public static string ReadFile(string path)
        {
            return File.ReadAllText(path);
        }

        public static string ReadFile(string path, Encoding encoding)
        {
            return File.ReadAllText(path, encoding);
        }

        /// <summary>
        /// Whether the file starts with a zip file's local header signature (PK 3 4).
        /// </summary>
        public static bool IsZipFile(string path)
        {
            byte[] head = new byte[4];
            using (FileStream stream = File.OpenRead(path))
            {
                return stream.Read(head, 0, 4) == 4 && head[0] == 'P' && head[1] == 'K' && head[2] == 3 && head[3] == 4;
            }
        }
    }
}
