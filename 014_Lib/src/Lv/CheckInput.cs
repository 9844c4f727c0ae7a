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
    }
}
