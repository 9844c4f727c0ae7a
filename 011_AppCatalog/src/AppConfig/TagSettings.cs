using System.Collections.Generic;

namespace AppConfig
{
    /// <summary>
    /// The labels of the module files in the forms they are stored in and in the two Chinese
    /// forms the editors show, index for index, and the language shown.
    /// </summary>
    public class TagSettings
    {
        /// <summary>
        /// The language the labels are shown in: zh-CN or zh-CHT.
        /// </summary>
        public static string Language = "zh-CN";
        public static string WebLanguage = "zh-CN";

        /// <summary>
        /// Posting modules (.wpm).
        /// </summary>
        public static List<string> StoredLabels = new List<string> { "[Label:", "[SortId]", "[SortName]", "[GlobalVar]" };
        public static List<string> SimplifiedLabels = new List<string> { "[标签:", "[分类ID]", "[分类名称]", "[全局变量]" };
        public static List<string> TraditionalLabels = new List<string> { "[標籤:", "[分類ID]", "[分類名稱]", "[全局變量]" };

        /// <summary>
        /// Import modules (.dbm): LableValueList is the stored form, LableKeyList the simplified
        /// and LableValueList2 the traditional one.
        /// </summary>
        public static List<string> LableValueList = new List<string> { "[db:" };
        public static List<string> LableKeyList = new List<string> { "[标签:" };
        public static List<string> LableValueList2 = new List<string> { "[標籤:" };
    }
}
