/*
 * Describes the Jike search source to the host through SearchSourceBase. It gives fixed identity
 * and version strings, a read-write slot for the default page HTML, a read-only keyword and a
 * write-only flag for matching the keyword across all pages. Clone returns a fresh object instead
 * of copying the current one's state.
 */
using System.Windows.Forms;
using Lv;
using Lv.Http;
using Lv.Chinese.TextRecognition;

namespace SearchSources.Jike
{
	/// <summary>
	/// 即刻搜索
	/// </summary>
	public class JikeSource : SearchSourceBase
	{
		private string _receiveParams;
		private int _count;
		private string _defaultUrlText;
		private string _defaultUrlHtml;
		private string _defaultPageHtml;
		private long _timeSpan;
		private string _keyword;
		private SearchResultHandler _dealProcess;
		private bool _keywordInAll;
		private string _encoding;
		#region SearchSourceBase 成员

		public SearchSourceBase Clone()
		{
			// The clone is a new instance, so the keyword, cached page HTML and KeywordInAll value
			// of this object are not carried into it.
			return new JikeSource();
		}

		/// <summary>
		/// 默认网址页面代码
		/// </summary>
		public string DefaultPageHtml
		{
			get { return _defaultPageHtml; }
			set { _defaultPageHtml = value; }
		}
		/// <summary>
		/// 默认网址
		/// </summary>
		public string DefaultUrl
		{
			// This is a get-only auto-property, so it can be assigned only in a constructor or an
			// initializer.
			get;
		}
		/// <summary>
		/// 关键字
		/// </summary>
		public string Keyword
		{
			get { return _keyword; }
		}
		/// <summary>
		/// 来源英文名
		/// </summary>
		public string SourceEnglish
		{
			get { return "Jike"; }
		}
		/// <summary>
		/// 来源名称
		/// </summary>
		public string SourceName
		{
			get { return "即刻搜索"; }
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
			// The setter only stores the flag in _keywordInAll, and the property offers no getter
			// to read it back.
			set { _keywordInAll = value; }
		}

		#endregion
	}
}
