/*
 * Data classes for a JSON upload reply read through Newtonsoft.Json. The JsonProperty attributes
 * map the reply's lower-case, underscored keys onto the properties, so "res_id" fills ResId and
 * "msg" fills Messages. UploadResult holds a numeric result code and an array of UploadItem
 * entries. Each entry carries an index, a resource id, a post address and key, a task id and a
 * download address, all as strings.
 */
using System;
using Newtonsoft.Json;

namespace Responses
{
	[Serializable]
	internal class UploadResult
	{
		private int result;
		private UploadItem[] messages;

		[JsonProperty("result")]
		public int Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}

		/// <summary>
		/// The key is named msg, but its value is read as an array of items, not as text.
		/// </summary>
		[JsonProperty("msg")]
		public UploadItem[] Messages
		{
			get
			{
				return messages;
			}
			set
			{
				messages = value;
			}
		}
	}

	internal class UploadItem
	{
		[JsonProperty("index")]
		public string Index
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
			}
		}

		[JsonProperty("res_id")]
		public string ResId
		{
			get
			{
				return resId;
			}
			set
			{
				resId = value;
			}
		}

		[JsonProperty("post_url")]
		public string PostUrl
		{
			get
			{
				return postUrl;
			}
			set
			{
				postUrl = value;
			}
		}

		[JsonProperty("post_key")]
		public string PostKey
		{
			get
			{
				return postKey;
			}
			set
			{
				postKey = value;
			}
		}

		[JsonProperty("task_id")]
		public string TaskId
		{
			get
			{
				return taskId;
			}
			set
			{
				taskId = value;
			}
		}

		[JsonProperty("download_url")]
		public string DownloadUrl
		{
			get
			{
				return downloadUrl;
			}
			set
			{
				downloadUrl = value;
			}
		}

		private string index;
		private string resId;
		private string postUrl;
		private string postKey;
		private string taskId;
		private string downloadUrl;
	}
}
