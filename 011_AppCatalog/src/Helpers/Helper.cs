/*
 * Static helpers that return empty results: an empty string for any input, and new empty
 * dictionaries, one after first filling a list through WebPost.
 */
using System.Collections.Generic;

namespace Helpers
{
	public class Helper
	{
		public static string EmptyText(string value)
		{
			return string.Empty;
		}

		public static Dictionary<string, string> CreateDictionary()
		{
			return new Dictionary<string, string>();
		}

		public static Dictionary<string, string> FetchDictionary()
		{
			Lv.KeyedList list = new Lv.KeyedList();
			LorlaLor.Table.WebPost.FillPostList(list);

			return new Dictionary<string, string>();
		}
	}
}
