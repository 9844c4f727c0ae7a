/*
 * Describes the Qihoo search source to the host through SearchSourceBase. It has constant English
 * and display names and a version, lets callers store and read the default page HTML, exposes the
 * keyword read-only, and takes a write-only flag for keyword matching across pages. Clone hands
 * back a new, default-state object.
 */
using System.Windows.Forms;
using Lv;
using Lv.Http;
using Lv.Chinese.TextRecognition;

namespace SearchSources.Qihoo
{
	/// <summary>
	/// 奇虎搜索
	/// </summary>
	public class QihooSource : SearchSourceBase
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
			// A fresh instance is returned, so no field of this object, including keyword, page
			// HTML or the KeywordInAll flag, is copied.
			return new QihooSource();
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
			// This is a get-only auto-property that can be set only in a constructor or an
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
			get { return "Qihoo"; }
		}
		/// <summary>
		/// 来源名称
		/// </summary>
		public string SourceName
		{
			get { return "奇虎搜索"; }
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
			// The getter returns null, so no configuration menu item is supplied for this source.
			get { return null; }
		}
		/// <summary>
		/// 关键字在所有页面中匹配
		/// </summary>
		public bool KeywordInAll
		{
			// This property is write-only. The flag goes into _keywordInAll with no getter to read
			// it back.
			set { _keywordInAll = value; }
		}

		#endregion
	}
}
