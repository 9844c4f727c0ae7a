/*
 * Uploads a local file to a file-hosting web page. GetUploadUrl fetches an upload page for the
 * user id and extracts the form action URL from its HTML. UploadFile then posts a multipart body
 * with three text fields and the file bytes to that URL, and extracts the download link from the
 * reply. Upload failures come back as message strings, while file read errors are not caught here.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using Lv;
using Lv.Http;


namespace QianNaoUpload
{
	public class QianNaoUploader
	{
		private string userId;

		private string UserId
		{
			get { return userId; }
			set { userId = value; }
		}

		public QianNaoUploader(string userId)
		{
			UserId = userId;
		}

		public string UploadFile(string filePath, string fileName)
		{
			HttpProc http = new HttpProc();
			http.Encoding = Encoding.UTF8;
			string uploadUrl = GetUploadUrl();
			string result;
			// When no URL was extracted, the error message is returned and no upload is tried.
			if (!CheckInput.IsUrl(uploadUrl))
			{
				result = "获取上传Url失败";
			}
			else
			{
				http.Address = uploadUrl;
				CreateBytes creator = new CreateBytes(Encoding.UTF8);
				ArrayList fields = new ArrayList();
				fields.Add(creator.CreateFieldData("autoDir", "true"));
				fields.Add(creator.CreateFieldData("returnUrl", ""));
				fields.Add(creator.CreateFieldData("desc", ""));
				FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
				byte[] data;
				try
				{
					data = new byte[fs.Length];
					// The whole file is held in memory before being added as the file field.
					fs.Read(data, 0, Convert.ToInt32(fs.Length));
				}
				finally
				{
					fs.Close();
				}
				fields.Add(creator.CreateFieldData("file", fileName, data));
				http.BinaryData = creator.JoinBytes(fields);
				http.Proc();
				// Success is judged by a fixed marker phrase in the reply; the link is the text
				// between unescape(" and ") in the page, decoded by Lv.Text.unescape.
				if (http.ResHtml.Contains("点击这里手动复制下载地址"))
				{
					result = Lv.Text.unescape(Lv.Text.GetInsideStr(http.ResHtml, "unescape(\"", "\");"));
				}
				else
				{
					result = "上传文件失败!";
				}
			}
			return result;
		}

		private string GetUploadUrl()
		{
			HttpProc http = new HttpProc();
			http.Encoding = Encoding.UTF8;
			http.Address = "http://www.qiannao.com/upload/dzupload.html?userId=" + UserId;
			http.Proc();
			// Returns whatever sits between the fileUploadForm action attribute and its closing
			// quote; UploadFile then checks it with CheckInput.IsUrl.
			return Lv.Text.GetInsideStr(http.ResHtml, "name=\"fileUploadForm\" action=\"", "\"");
		}
	}
}
