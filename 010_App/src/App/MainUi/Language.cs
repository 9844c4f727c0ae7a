using AppConfig;
using Microsoft.VisualBasic;

namespace App.MainUi
{
    /// <summary>
    /// The program's texts in the language it shows (AppConfig.TagSettings.Language).
    /// </summary>
    public class Language
    {
        /// <summary>
        /// The text as the shown language writes it: simplified Chinese as given, traditional
        /// Chinese converted.
        /// </summary>
        public static string Localize(string text)
        {
            if (TagSettings.Language == "zh-CHT")
            {
                return Strings.StrConv(text, VbStrConv.TraditionalChinese, 0x0804);
            }
            return text;
        }
    }
}
