/*
 * Describes the Wenwen search source to the host through SearchSourceBase. The keyword and the
 * default page HTML are both read-write, the default URL is read-only, and a write-only flag sets
 * whether the keyword is matched in all pages. Names and version are constants, there is no
 * configuration menu, and Clone returns a new default-state instance.
 */
using System.Windows.Forms;
using Lv;
using Lv.Chinese;
using Lv.Chinese.TextRecognition;
using Lv.Http;

namespace SearchSources
{
    public class WenwenSource : SearchSourceBase
    {
        private int _count;
        private string _defaultUrl;
        private string _defaultUrlHtml;
        private string _cachedHtml;
        private long _timeSpan;
        private string _keyword;
        private string _defaultPageHtml;
        private SearchResultHandler _dealProcess;
        private bool _keywordInAll;
        private string _encoding;
        /// <summary>
        /// 默认网址
        /// </summary>
        public string DefaultUrl
        {
            // This returns the current _defaultUrl and has no setter, so callers cannot change the
            // default URL through this property.
            get { return _defaultUrl; }
        }
        /// <summary>
        /// 克隆插件
        /// </summary>
        /// <returns></returns>
        public SearchSourceBase Clone()
        {
            // The clone is a new object and shares nothing with this one. Its keyword and page
            // HTML start as null, and KeywordInAll starts as false.
            return new WenwenSource();
        }
        /// <summary>
        /// 来源名称
        /// </summary>
        public string SourceName
        {
            // The display name is a constant, and SourceEnglish below holds the matching ASCII
            // identifier.
            get { return "问问"; }
        }
        /// <summary>
        /// 来源英文名
        /// </summary>
        public string SourceEnglish
        {
            get { return "Wenwen"; }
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
            // The getter returns what the setter last stored.
            get { return _keyword; }
            // The value is taken as given, without checks, so a null or empty keyword is stored
            // unchanged.
            set { _keyword = value; }
        }
        /// <summary>
        /// 默认网址页面代码
        /// </summary>
        public string DefaultPageHtml
        {
            get { return _defaultPageHtml; }
            // The assigned HTML is held as is and returned unchanged by the getter.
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
            // The getter returns null, meaning no configuration menu item is offered.
            get { return null; }
        }
        /// <summary>
        /// 关键字在所有页面中匹配
        /// </summary>
        public bool KeywordInAll
        {
            // This property is write-only. It stores the flag in _keywordInAll with no way to read
            // it through the property.
            set { _keywordInAll = value; }
        }
    }
}
