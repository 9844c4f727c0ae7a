/*
 * Describes the Soso search source to the host through SearchSourceBase. Unlike a read-only
 * keyword, the keyword here can be both read and written by the caller, next to a read-write
 * default page HTML and a write-only flag for matching the keyword in all pages. Identity strings
 * and version are constants, and Clone starts a new instance with default state.
 */
using System.Windows.Forms;
using Lv;
using Lv.Chinese;
using Lv.Chinese.TextRecognition;
using Lv.Http;

namespace SearchSources
{
    public class SosoSearchSource : SearchSourceBase
    {
        #region SearchSourceBase 成员
        private int _count;
        private string _defaultUrl;//默认网址
        private string _defaultUrlHtml;
        private string _cachedHtml;
        private long _timeSpan;
        private string _keyword;//关键字
        private string _defaultPageHtml;//默认网址页面代码
        private SearchResultHandler _dealProcess;
        /// <summary>
        /// 关键字在所有页面中匹配
        /// </summary>
        private bool _keywordInAll;
        private string _encoding;

        /// <summary>
        /// 默认网址
        /// </summary>
        public string DefaultUrl
        {
            // This is read-only through the property and returns whatever _defaultUrl holds at the
            // moment.
            get { return _defaultUrl; }
        }
        /// <summary>
        /// 克隆插件
        /// </summary>
        /// <returns></returns>
        public SearchSourceBase Clone()
        {
            // No field is copied, so the returned object starts with a null keyword and page HTML
            // and with KeywordInAll false.
            return new SosoSearchSource();
        }
        /// <summary>
        /// 来源名称
        /// </summary>
        public string SourceName
        {
            // The display name is a constant and is paired with the English identifier below.
            get { return "soso搜索"; }
        }
        /// <summary>
        /// 来源英文名
        /// </summary>
        public string SourceEnglish
        {
            get { return "SosoSearch"; }
        }
        /// <summary>
        /// 来源插件版本
        /// </summary>
        public string SourceVersion
        {
            get { return "1.0"; }
        }
        /// <summary>
        /// 关键字
        /// </summary>
        public string Keyword
        {
            // The getter returns the value stored by the setter as is.
            get { return _keyword; }
            // The value is stored with no validation or trimming, so a null or empty keyword
            // passes through unchanged.
            set { _keyword = value; }
        }
        /// <summary>
        /// 默认网址页面代码
        /// </summary>
        public string DefaultPageHtml
        {
            get { return _defaultPageHtml; }
            // The caller can replace the cached HTML of the default page, and the getter returns
            // exactly what was last assigned.
            set { _defaultPageHtml = value; }
        }
        /// <summary>
        /// 拷入数据的事件
        /// </summary>
        public event SearchResultHandler StatusChanged;
        /// <summary>
        /// 插件配置菜单，可以返回null
        /// </summary>
        public ToolStripMenuItem ConfigMenu
        {
            // The getter returns null, so this source offers no configuration menu item.
            get { return null; }
        }
        /// <summary>
        /// 关键字在所有页面中匹配
        /// </summary>
        public bool KeywordInAll
        {
            // This property is write-only. It writes _keywordInAll, and nothing in the property
            // reads the flag back.
            set { _keywordInAll = value; }
        }
        #endregion
    }
}
