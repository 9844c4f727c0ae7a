/*
 * Uploads one local file as a multipart form post through the Lv HTTP helper and returns the link
 * found in the reply. UploadFile builds the request address from a fixed endpoint plus UserId,
 * then reads the whole file into memory. It packs the file with a fixed submit field, sends the
 * request, and takes the text between url:' and ',. A reply without "url" yields a fixed failure
 * message, not an exception.
 */
using System;
using System.Text;

namespace Uploading
{
	/// <summary>
	/// 网盘上传器
	/// </summary>
	public class FileUploader
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public FileUploader(string userId)
		{
			this.UserId = userId;
		}

		public string UserId
		{
			get
			{
				return userId;
			}
			set
			{
				userId = value;
			}
		}

		/// <summary>
		/// 上传文件
		/// </summary>
		public string UploadFile(string filePath, string fileName)
		{
			Lv.Http.HttpProc httpProc = new Lv.Http.HttpProc();

			// UserId is appended as-is after the fixed query parameters.
			httpProc.Address = "http://www.yunfile.com/view;jsessionid=4564898788?module=flashUpload&action=saveByGuest"
				+ "&userId=" + this.UserId
				+ "&bbs_userid=$windid_&parentPath=Share";
			httpProc.Encoding = System.Text.Encoding.UTF8;

			Lv.Http.CreateBytes createBytes = new Lv.Http.CreateBytes(System.Text.Encoding.UTF8);

			System.Collections.ArrayList list = new System.Collections.ArrayList();
			System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
			byte[] bytes;
			try
			{
				bytes = new byte[fs.Length];
				// The whole file is held in one array, so its length must fit in an int for
				// Convert.ToInt32.
				fs.Read(bytes, 0, Convert.ToInt32(fs.Length));
			}
			finally
			{
				fs.Close();
			}

			list.Add(createBytes.CreateFieldData("file", fileName, bytes));
			list.Add(createBytes.CreateFieldData("Upload", "Submit Query"));

			httpProc.BinaryData = createBytes.JoinBytes(list);
			httpProc.Proc();
			string result;
			// Any reply containing "url" anywhere passes this check, and GetInsideStr then picks
			// the text between the two markers.
			if (httpProc.ResHtml.Contains("url"))
			{
				result = Lv.Text.GetInsideStr(httpProc.ResHtml, "url:'", "',");
			}
			else
			{
				// Callers can tell this outcome from a link only by comparing the result with this
				// fixed message.
				result = "上传文件失败!";
			}

			return result;
		}

		private string userId;
	}
}
