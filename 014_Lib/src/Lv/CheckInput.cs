using System.Text.RegularExpressions;

namespace Lv
{
    /// <summary>
    /// Checks of input text.
    /// </summary>
    public class CheckInput
    {
        /// <summary>
        /// Whether the text is a whole number, optionally signed.
        /// </summary>
        public static bool IsInt(string text)
        {
            return Regex.IsMatch(text, @"^[+-]?\d+$");
        }

        /// <summary>
        /// Whether the text is an absolute http or https address; null is none.
        /// </summary>
        public static bool IsUrl(string text)
        {
            return text != null && Regex.IsMatch(text, @"^https?://[^\s/?#]+[^\s]*$", RegexOptions.IgnoreCase);
        }
    }
}
