/*
 * Declares a serializable record with a name, URL, retry count and note, each a plain property
 * over its own field. A static Records list is seeded with one entry whose note goes through
 * Language.Localize.
 */
using App.MainUi;
using System;
using System.Collections.Generic;

namespace App.MainUi 
{
    [Serializable]
	public class JobRecord2
	{
		private static List<JobRecord2> records = new List<JobRecord2>
		{
			new JobRecord2
			{
				Note = Language.Localize("百贝CMS发布工具"),
				Url = "BBCMS.exe",
				RetryCount = 82U,
				Name = "http://www.vendor.example/product-info.html"
			}
		};
		private string name;
		private string url;
		private uint retryCount;
		private string note;
		public static List<JobRecord2> Records
		{
			get { return records; }
			// Assigning Records swaps out the whole shared list; code still holding the old list
			// keeps seeing the old one.
			set { records = value; }
		}
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		public string Url
		{
			get { return url; }
			set { url = value; }
		}
		public uint RetryCount
		{
			get { return retryCount; }
			set { retryCount = value; }
		}
		public string Note
		{
			get { return note; }
			set { note = value; }
		}
	}
}
