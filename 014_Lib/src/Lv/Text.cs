using System.Text.RegularExpressions;
using System.Web;

namespace Lv
{
    /// <summary>
    /// Text helpers.
    /// </summary>
    public class Text
    {
        /// <summary>
        /// The text between the first start marker and the next end marker after it, ignoring
        /// case, or "" when either is missing. In a marker, "(*)" stands for any text.
        /// </summary>
        public static string GetInsideStr(string str, string start, string end)
        {
            Match match = Regex.Match(str, Pattern(start) + "(.*?)" + Pattern(end), RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return match.Success ? match.Groups[1].Value : "";
        }

        private static string Pattern(string marker)
        {
            return string.Join(".*?", System.Array.ConvertAll(marker.Split(new[] { "(*)" }, System.StringSplitOptions.None), Regex.Escape));
        }

        /// <summary>
        /// The value escaped for a quoted string literal in Access SQL.
        /// </summary>
        public static string accessAddSlash(string value)
        {
            return Lv.Database.Static.AccessAddSlash(value);
        }

        /// <summary>
        /// A new random file name, without extension.
        /// </summary>
        public static string RadomFileNameWithoutExt()
        {
            return System.Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Decodes text escaped as JavaScript's escape() does: %XX and %uXXXX.
        /// </summary>
        public static string unescape(string text)
        {
            return Regex.Replace(text, "%u([0-9a-fA-F]{4})|%([0-9a-fA-F]{2})", m => ((char)System.Convert.ToInt32(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value, 16)).ToString());
        }

        /// <summary>
        /// The text without its HTML tags, with entities decoded.
        /// </summary>
        public static string NoHTML(string html)
        {
            return HttpUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", ""));
        }
    }
}
