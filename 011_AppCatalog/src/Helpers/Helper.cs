using System.Collections.Generic;

namespace Helpers
{
	public class Helper
	{
		/// <summary>
		/// Always returns an empty string, whatever value is passed.
		/// </summary>
		public static string EmptyText(string value)
		{
			string result = string.Empty;
			return result;
		}

		public static Dictionary<string, string> CreateDictionary()
		{
			Dictionary<string, string>
				result = new Dictionary<string, string>();
			return result;
		}

		/// <summary>
		/// The returned dictionary is always empty.
		/// </summary>
		public static Dictionary<string, string> FetchDictionary()
		{
			Lv.KeyedList list = new Lv.KeyedList();
			LorlaLor.Table.WebPost.FillPostList(list);

			Dictionary<string, string> result = new Dictionary<string, string>();
			return result;
		}
	}
}
