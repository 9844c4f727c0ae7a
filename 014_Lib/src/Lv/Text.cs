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
        /// The text without its HTML tags, with entities decoded.
        /// </summary>
        public static string NoHTML(string html)
        {
            return HttpUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", ""));
        }
    }
}
