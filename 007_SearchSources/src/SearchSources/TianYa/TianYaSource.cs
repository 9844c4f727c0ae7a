/*
 * Describes the TianYa forum search source to the host through SearchSourceBase. It exposes
 * constant identity and version strings, a read-write default page HTML, a read-only keyword and
 * default URL, a write-only flag for matching the keyword across all pages, and a StatusChanged
 * event. Clone returns a new object, so per-search fields never travel into the copy.
 */
using System.Windows.Forms;
using Lv;
using Lv.Http;
using Lv.Chinese.TextRecognition;

namespace SearchSources.TianYa
{
    public class TianYaSource : SearchSourceBase
    {
        private string _receiveParams;
        private int _count;
        private string _defaultUrl;//默认网址
        private string _defaultUrlHtml;
        private string _defaultPageHtml;//默认网址页面代码
        private long _timeSpan;
        private string _keyword;//关键字
        private SearchResultHandler _dealProcess;
        /// <summary>
        /// 关键字在所有页面中匹配
        /// </summary>
        private bool _keywordInAll;
        private string _encoding;
        #region SearchSourceBase 成员
        public SearchSourceBase Clone()
        {
            // This builds a new instance instead of copying fields, so the clone's keyword,
            // default URL, page HTML and KeywordInAll flag start at their defaults.
            return new TianYaSource();
        }

        /// <summary>
        /// 默认网址页面代码
        /// </summary>
        public string DefaultPageHtml
        {
            get { return _defaultPageHtml; }
            // The setter stores the assigned HTML unchanged, and the getter returns exactly that
            // value, including null.
            set { _defaultPageHtml = value; }
        }
        /// <summary>
        /// 默认网址
        /// </summary>
        public string DefaultUrl
        {
            // This is exposed read-only, so callers cannot replace the default URL through this
            // property.
            get { return _defaultUrl; }
        }
        /// <summary>
        /// 关键字
        /// </summary>
        public string Keyword
        {
            // This returns _keyword, and there is no setter on the property for callers to assign
            // it.
            get { return _keyword; }
        }
        /// <summary>
        /// 来源英文名
        /// </summary>
        public string SourceEnglish
        {
            // The English identifier is a constant, separate from the display name in SourceName.
            get { return "TianYa"; }
        }
        /// <summary>
        /// 来源名称
        /// </summary>
        public string SourceName
        {
            get { return "天涯论坛"; }
        }
        /// <summary>
        /// 来源插件版本
        /// </summary>
        public string SourceVersion
        {
            get { return "1.0"; }
        }
        /// <summary>
        /// 拷入数据的事件
        /// </summary>
        public event SearchResultHandler StatusChanged;

        public System.Windows.Forms.ToolStripMenuItem ConfigMenu
        {
            // The getter returns null, so this source has no configuration menu item.
            get { return null; }
        }
        /// <summary>
        /// 关键字在所有页面中匹配
        /// </summary>
        public bool KeywordInAll
        {
            // This property is write-only. The flag is kept in _keywordInAll and cannot be read
            // back through the property.
            set { _keywordInAll = value; }
        }

        #endregion
    }
}
