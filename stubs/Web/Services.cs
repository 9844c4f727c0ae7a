// Stand-ins for the cloud-disk services that the platform uploads to (011_AppCatalog), answered by
// WebStandIn from what each request carries. Uploads are kept in memory for the server's life and
// served again at the links the services answer with.
//   ip.qq.com                     the client's address
//   kuai.xunlei.com               upload check (JSON), multipart upload ("handle ok"), download
//   www.qiannao.com               upload form page, multipart upload (unescape("...") link), download
//   www.yunfile.com               multipart upload (url:'...'), download
//   api-content.dfs.kuaipan.cn    upload_locate and upload_file (OAuth-signed)
//   openapi.kuaipan.cn            shares: the share link of an uploaded file (https)
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Web;

namespace WebStandIn
{
    static class Services
    {
        private static readonly Dictionary<string, byte[]> stored = new Dictionary<string, byte[]>();
        private static readonly Dictionary<string, string[]> xunleiTasks = new Dictionary<string, string[]>();
        private static int next;

        /// <summary>
        /// The answer of a service, or null when the address is none of theirs.
        /// </summary>
        public static byte[] Answer(string method, Uri url, Dictionary<string, string> headers, byte[] body, string client, out string status)
        {
            status = "200 OK";
            NameValueCollection query = HttpUtility.ParseQueryString(url.Query);
            lock (stored)
            {
                string link = url.GetLeftPart(UriPartial.Path);
                if (stored.ContainsKey(link))
                {
                    return stored[link];
                }
                string id = (++next).ToString();
                switch (url.Host + url.AbsolutePath)
                {
                    case "ip.qq.com/":
                        return Encoding.GetEncoding("gb2312").GetBytes("<html>您当前的IP为：" + client + "</html>");
                    case "kuai.xunlei.com/webfilemail_interface":
                        if (query["app_id"] == "" || query["action"] != "webfilemail_upload_check")
                        {
                            return Text("{\"result\":1,\"msg\":\"invalid app_id\"}");
                        }
                        string files = query["files"];
                        xunleiTasks[id] = new[] { "k" + id, "http://kuai.xunlei.com/d/" + id + "/" + files.Substring(0, files.LastIndexOf(',')) };
                        xunleiTasks[id][1] = new Uri(xunleiTasks[id][1]).GetLeftPart(UriPartial.Path);
                        return Text("{\"result\":0,\"msg\":[{\"index\":\"0\",\"res_id\":\"" + id + "\",\"post_url\":\"http://kuai.xunlei.com/webfilemail_upload?res_id=" + id
                            + "\",\"post_key\":\"k" + id + "\",\"task_id\":\"t" + id + "\",\"download_url\":\"" + xunleiTasks[id][1] + "\"}]}");
                    case "kuai.xunlei.com/webfilemail_upload":
                        string[] task;
                        byte[] data = Part(headers, body, "Filedata");
                        if (!xunleiTasks.TryGetValue(query["res_id"] ?? "", out task) || Field(headers, body, "post_key") != task[0] || data == null)
                        {
                            return Text("upload error");
                        }
                        stored[task[1]] = data;
                        return Text("handle ok");
                    case "www.qiannao.com/upload/dzupload.html":
                        if (string.IsNullOrEmpty(query["userId"]))
                        {
                            return Text("<html><form name=\"loginForm\">请先登录</form></html>");
                        }
                        return Text("<form name=\"fileUploadForm\" action=\"http://www.qiannao.com/upload/save.action?userId=" + query["userId"] + "\" method=\"post\" enctype=\"multipart/form-data\">");
                    case "www.qiannao.com/upload/save.action":
                        return Store(headers, body, "http://www.qiannao.com/file/" + query["userId"] + "/" + id + "/" + FileName(headers, body, "file"),
                            l => "<a href=\"#\">点击这里手动复制下载地址</a><script>var url = unescape(\"" + Escape(l) + "\");</script>", "<html>上传失败</html>");
                    case "www.yunfile.com/view;jsessionid=4564898788":
                        if (string.IsNullOrEmpty(query["userId"]))
                        {
                            return Text("{result:'error',msg:'no user'}");
                        }
                        return Store(headers, body, "http://www.yunfile.com/file/" + query["userId"] + "/" + id + "/",
                            l => "{result:'ok',url:'" + l + "',name:'" + FileName(headers, body, "file") + "'}", "{result:'error'}");
                    case "api-content.dfs.kuaipan.cn/1/fileops/upload_locate":
                        return Signed(query, out status) ? Text("{\"url\":\"http://api-content.dfs.kuaipan.cn\"}") : Text("{\"msg\":\"bad signature\"}");
                    case "api-content.dfs.kuaipan.cn/1/fileops/upload_file":
                        if (!Signed(query, out status))
                        {
                            return Text("{\"msg\":\"bad signature\"}");
                        }
                        return Store(headers, body, "kuaipan:" + query["path"], l => "{\"file_id\":\"" + id + "\",\"type\":\"file\"}", "{\"msg\":\"no file\"}");
                }
                string share = "openapi.kuaipan.cn/1/shares/app_folder/";
                if ((url.Host + url.AbsolutePath).StartsWith(share) && Signed(query, out status))
                {
                    byte[] file;
                    if (!stored.TryGetValue("kuaipan:/" + Uri.UnescapeDataString(url.AbsolutePath.Substring(share.Length - url.Host.Length)), out file))
                    {
                        status = "404 Not Found";
                        return Text("{\"msg\":\"file not exist\"}");
                    }
                    stored["http://www.kuaipan.cn/file/id_" + id + ".htm"] = file;
                    return Text("{\"url\":\"http://www.kuaipan.cn/file/id_" + id + ".htm\"}");
                }
                return null;
            }
        }

        private static byte[] Text(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }

        /// <summary>
        /// Keeps the uploaded "file" part at the link and answers with the link, or the failure text
        /// when the request holds no file.
        /// </summary>
        private static byte[] Store(Dictionary<string, string> headers, byte[] body, string link, Func<string, string> answer, string failure)
        {
            byte[] data = Part(headers, body, "file");
            if (data == null)
            {
                return Text(failure);
            }
            if (link.StartsWith("http"))
            {
                link = new Uri(link).GetLeftPart(UriPartial.Path);
            }
            stored[link] = data;
            return Text(answer(link));
        }

        /// <summary>
        /// A request of the KuaiPan API carries an OAuth 1.0 HMAC-SHA1 signature and its token.
        /// </summary>
        private static bool Signed(NameValueCollection query, out string status)
        {
            bool signed = query["oauth_signature_method"] == "HMAC-SHA1" && !string.IsNullOrEmpty(query["oauth_signature"]) && !string.IsNullOrEmpty(query["oauth_token"]);
            status = signed ? "200 OK" : "401 Unauthorized";
            return signed;
        }

        /// <summary>
        /// JavaScript's escape(): letters, digits and @*_+-./ stay, other characters become %XX or %uXXXX.
        /// </summary>
        private static string Escape(string text)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in text)
            {
                if (char.IsLetterOrDigit(c) && c < 128 || "@*_+-./".IndexOf(c) >= 0)
                {
                    escaped.Append(c);
                }
                else
                {
                    escaped.Append(c < 256 ? "%" + ((int)c).ToString("X2") : "%u" + ((int)c).ToString("X4"));
                }
            }
            return escaped.ToString();
        }

        /// <summary>
        /// The parts of a multipart/form-data body, as their headers and content, read byte for byte.
        /// </summary>
        private static List<string[]> Parts(Dictionary<string, string> headers, byte[] body)
        {
            List<string[]> parts = new List<string[]>();
            string type;
            if (!headers.TryGetValue("Content-Type", out type) || !type.Contains("boundary="))
            {
                return parts;
            }
            string boundary = "--" + type.Substring(type.IndexOf("boundary=") + 9);
            string text = Encoding.GetEncoding(28591).GetString(body);
            foreach (string part in text.Split(new[] { boundary }, StringSplitOptions.None))
            {
                int split = part.IndexOf("\r\n\r\n");
                if (split > 0 && part.EndsWith("\r\n"))
                {
                    parts.Add(new[] { part.Substring(0, split), part.Substring(split + 4, part.Length - split - 6) });
                }
            }
            return parts;
        }

        private static string[] Find(Dictionary<string, string> headers, byte[] body, string name)
        {
            return Parts(headers, body).Find(p => p[0].Contains("name=\"" + name + "\""));
        }

        private static byte[] Part(Dictionary<string, string> headers, byte[] body, string name)
        {
            string[] part = Find(headers, body, name);
            return part == null || !part[0].Contains("filename=") ? null : Encoding.GetEncoding(28591).GetBytes(part[1]);
        }

        private static string Field(Dictionary<string, string> headers, byte[] body, string name)
        {
            string[] part = Find(headers, body, name);
            return part == null ? null : Encoding.UTF8.GetString(Encoding.GetEncoding(28591).GetBytes(part[1]));
        }

        private static string FileName(Dictionary<string, string> headers, byte[] body, string name)
        {
            string[] part = Find(headers, body, name);
            if (part == null)
            {
                return "";
            }
            string head = Encoding.UTF8.GetString(Encoding.GetEncoding(28591).GetBytes(part[0]));
            int start = head.IndexOf("filename=\"") + 10;
            return head.Substring(start, head.IndexOf('"', start) - start);
        }
    }
}
