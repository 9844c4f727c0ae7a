/*
 * Describes the Cntv search source to the host through SearchSourceBase: fixed identity and
 * version strings, a read-write slot for the default page HTML, a read-only keyword, a write-only
 * keyword-matching flag and a StatusChanged event. Clone yields a fresh instance, so per-search
 * state is not carried over.
 */
using System.Windows.Forms;
using Lv;
using Lv.Http;
using Lv.Chinese.TextRecognition;

namespace SearchSources.Cntv
{
	/// <summary>
	/// 央视网搜索
	/// </summary>
	public class CntvSource : SearchSourceBase
	{
		private string _receiveParams;
		private int _count;
		private string _defaultUrl;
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
			// This makes a new instance rather than a copy, so the keyword, page HTML and
			// KeywordInAll flag all start at their defaults in the clone.
			return new CntvSource();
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
			get { return _defaultUrl; }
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
			get { return "Cntv"; }
		}
		/// <summary>
		/// 来源名称
		/// </summary>
		public string SourceName
		{
			get { return "央视网"; }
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
			// This source offers no configuration menu item, so the getter returns null.
			get { return null; }
		}
		/// <summary>
		/// 关键字在所有页面中匹配
		/// </summary>
		public bool KeywordInAll
		{
			// This property is write-only. The value is stored in _keywordInAll and cannot be read
			// back through the property.
			set { _keywordInAll = value; }
		}

		#endregion
	}
}
