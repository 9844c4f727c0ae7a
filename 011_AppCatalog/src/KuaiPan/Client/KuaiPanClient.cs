/*
 * Drives an OAuth-style session against a file-storage web API. GetAuthoriseUrl first gets a
 * temporary token and returns the page the user must open. FetchAccessToken then swaps that token
 * for the lasting pair and the user id, and the other public methods call the API using those
 * values. Every request URL is built by RequestBuilder from this client instance, so the key,
 * secret and token properties are shared state whose current values feed each call. Errors come
 * back as false, null or a message string, and HTTP and parse failures also leave a reason in
 * ErrorMessage.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Linq;
using System.Web;
using System.Collections;
using System.Collections.Generic;

using Newtonsoft.Json;

using Lv.Http;

namespace KuaiPan.Client
{
    public class KuaiPanClient
    {
        /// <summary>
        /// Substituted as {0} into the API URLs.
        /// </summary>
        public const int ApiVersion = 1;
        public const string RequestTokenUrl = "https://openapi.kuaipan.cn/open/requestToken";
        public const string AuthoriseUrl = "https://www.kuaipan.cn/api.php?ac=open&op=authorise&oauth_token={0}";
        public const string AccessTokenUrl = "https://openapi.kuaipan.cn/open/accessToken";
        public const string AccountInfoUrl = "https://openapi.kuaipan.cn/{0}/account_info";
        public const string UploadLocateUrl = "http://api-content.dfs.kuaipan.cn/{0}/fileops/upload_locate";
        /// <summary>
        /// {0} is ApiVersion and {1} is the host returned by GetUploadLocate, so a host
        /// "&lt;host&gt;" gives "&lt;host&gt;/1/fileops/upload_file".
        /// </summary>
        public const string UploadFileUrl = "{1}/{0}/fileops/upload_file";
        /// <summary>
        /// {0} is ApiVersion, {1} is the root folder name and {2} is the encoded remote path.
        /// </summary>
        public const string SharesUrl = "https://openapi.kuaipan.cn/{0}/shares/{1}/{2}";
        public string ConsumerKey
        {
            get;
            set;
        }
        public string ConsumerSecret
        {
            get;
            set;
        }
        public string CallbackUrl
        {
            get;
            set;
        }
        public string AccessToken
        {
            get;
            set;
        }
        public string AccessTokenSecret
        {
            get;
            set;
        }
        /// <summary>
        /// FetchAccountInfo fills these as strings from the account-info reply; until then they are
        /// empty.
        /// </summary>
        public string QuotaUsed = "";
        public string QuotaTotal = "";
        public string UserName = "";
        /// <summary>
        /// Only failing calls set this, and nothing clears it, so it can still hold the reason from
        /// an earlier failure.
        /// </summary>
        public string ErrorMessage
        {
            get;
            private set;
        }
        /// <summary>
        /// Stays zero until FetchAccessToken parses user_id from the access-token reply.
        /// </summary>
        public int UserId
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets only the consumer pair, so the token properties stay null until GetAuthoriseUrl and
        /// FetchAccessToken fill them.
        /// </summary>
        public KuaiPanClient(string oauth_token_a,string oauth_token_secret_a){
            this.ConsumerKey = oauth_token_a;
            this.ConsumerSecret = oauth_token_secret_a;
        }
        /// <summary>
        /// Takes a token pair that is already known, so the two authorisation steps can be skipped.
        /// </summary>
        public KuaiPanClient(string oauth_token_a,string oauth_token_secret_a,string _oauth_token,string _oauth_token_secret)
        {
            this.ConsumerKey = oauth_token_a;
            this.ConsumerSecret = oauth_token_secret_a;
            this.AccessToken = _oauth_token;
            this.AccessTokenSecret = _oauth_token_secret;
        }
        /// <summary>
        /// 获取未授权Token
        /// </summary>
        /// <returns></returns>
        private bool get_unauthorized_token()
        {
            String StrJson = getHttpData(GetWithsignUrl(RequestTokenUrl));
            if (StrJson == null)
                return false;
            Dictionary<string, object> dicjson = JsonConvert.DeserializeObject<Dictionary<string, object>>(StrJson);
            if (dicjson == null)
            {
                ErrorMessage = "无法获取Token";
                return false;
            }
            // The temporary token goes into the same properties that FetchAccessToken later
            // overwrites with the lasting pair, and the next request is built from this client
            // while they hold it.
            AccessToken = dicjson["oauth_token"].ToString();
            AccessTokenSecret = dicjson["oauth_token_secret"].ToString();

            return true;
        }
        /// <summary>
        /// 获取授权
        /// 调用浏览器访问授权并接受授权链接
        /// </summary>
        /// <returns></returns>
        public string GetAuthoriseUrl()
        {
            if (get_unauthorized_token())
            {
                // The temporary token is placed in the query, so token "abc" ends the URL with
                // "oauth_token=abc".
                return String.Format(AuthoriseUrl, AccessToken);
            }
            return string.Empty;
        }
        /// <summary>
        /// 根据oauth_token_secret获取access_token和access_token_secret服务器授权 获取授权后的Token
        /// </summary>
        /// <returns></returns>
        public bool FetchAccessToken()
        {
            // This request is built while AccessToken still holds the temporary token from
            // GetAuthoriseUrl, so it runs after the user has approved that token in the browser.
            String StrJson = getHttpData(GetWithsignUrl(AccessTokenUrl));
            if (StrJson == null)
                return false;
            Dictionary<string, object> dicjson = JsonConvert.DeserializeObject<Dictionary<string, object>>(StrJson);
            if (dicjson == null)
            {
                ErrorMessage = "无法获取Token";
                return false;
            }
            AccessToken = dicjson["oauth_token"].ToString();
            AccessTokenSecret = dicjson["oauth_token_secret"].ToString();
            // user_id is converted through its string form, so a reply value of 12345 becomes
            // 12345 whether it was sent as a number or as text.
            UserId = Convert.ToInt32(dicjson["user_id"].ToString());
            return true;
        }
        private string GetWithsignUrl(string url)
        {
            // A new builder is made for each call and handed this client, so every URL reflects
            // the key, secret and tokens current at that moment.
            RequestBuilder Auth = new RequestBuilder(this);
            Auth.OAUTH_URL = url;
            return Auth.GetFullUrl();
        }
        private string GetWithsignUrl(string url, SortedDictionary<object, object> param)
        {
            RequestBuilder Auth = new RequestBuilder(this);
            Auth.OAUTH_URL = url;
            Auth.OAUTH_PARAM = param;
            return Auth.GetFullUrl();
        }
        /// <summary>
        /// 发送下载数据请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private string getHttpData(string url)
        {
            HttpProc H = new HttpProc();
            H.Address = url;
            H.Encoding = Encoding.UTF8;
            H.Proc();
            // Any status other than 200 counts as failure: the body is dropped and ErrorMessage
            // gets the status description.
            if (H.StatusCode != 200)
            {
                ErrorMessage = StatusMessages.GetHttpStateDescr((HttpStatusCode)H.StatusCode);
                return null;
            }
            return H.ResHtml;
        }
        /// <summary>
        /// 判断用户信息是否存在 并获取配额
        /// </summary>
        /// <returns></returns>
        public bool FetchAccountInfo()
        {
            String url = GetWithsignUrl(String.Format(AccountInfoUrl, ApiVersion));
            String StrJson = getHttpData(url);
            if (StrJson == null)
                return false;
            Dictionary<string, object> dicjson = JsonConvert.DeserializeObject<Dictionary<string, object>>(StrJson);
            if (dicjson == null)
            {
                ErrorMessage = "无法获取用户信息,登录异常";
                return false;
            }
            UserName = dicjson["user_name"].ToString();
            QuotaUsed = dicjson["quota_used"].ToString();
            QuotaTotal = dicjson["quota_total"].ToString();
            return true;
        }
        /// <summary>
        /// 获取文件上传地址
        /// </summary>
        /// <returns></returns>
        private string GetUploadLocate()
        {
            String url = GetWithsignUrl(String.Format(UploadLocateUrl, ApiVersion));
            String StrJson = getHttpData(url);
            if (StrJson == null)
                return null;
            Dictionary<string, object> dicjson = JsonConvert.DeserializeObject<Dictionary<string, object>>(StrJson);
            if (dicjson == null)
            {
                ErrorMessage = "无法解析Json数据";
                return null;
            }
            // The returned value is the upload host, which UploadFile inserts as {1} of
            // UploadFileUrl.
            return dicjson["url"].ToString();
        }
        /// <summary>
        /// 分享应用
        /// </summary>
        /// <param name="fullName">本地文件地址</param>
        /// <param name="FileName">远程文件名称</param>
        public string UploadFile(string fullName, string FileName)
        {
            HttpProc H = new HttpProc();
            H.Encoding = Encoding.UTF8;
            // This is only the host from GetUploadLocate; it is replaced below with the signed
            // upload URL built on that host.
            H.Address = GetUploadLocate();

            #region 处理文件上传相关
            CreateBytes Cm = new CreateBytes(Encoding.UTF8);
            ArrayList bytesArrayList = new ArrayList();
            //文件URI参数
            SortedDictionary<object, object> dicParam = new SortedDictionary<object, object>();
            // SortedDictionary keeps the parameters ordered by key, giving overwrite, path, root.
            dicParam.Add("overwrite", "true");//是否覆盖同名文件 true|false
            dicParam.Add("root", "app_folder");
            // The path is relative to the app folder root, so FileName "a.apk" becomes "/a.apk".
            dicParam.Add("path", "/" + FileName);//文件绝对路径
            H.Address = GetWithsignUrl(String.Format(UploadFileUrl, ApiVersion, H.Address), dicParam);
            //截取文件大小和名称
            FileStream file = new FileStream(fullName, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] buffer;
            try
            {
                // The whole file is held in memory, because the request body is built from a
                // single byte array.
                buffer = new byte[file.Length];
                file.Read(buffer, 0, Convert.ToInt32(file.Length));
            }
            finally
            {
                file.Close();
            }

            // Wraps the bytes as field "file" under FileName, and JoinBytes turns the one-entry
            // list into the request body.
            byte[] fileItemBytes = Cm.CreateFieldData("file", FileName, buffer);
            bytesArrayList.Add(fileItemBytes);
            H.BinaryData = Cm.JoinBytes(bytesArrayList);
            #endregion
            H.Proc();
            // Success is judged only by "file_id" appearing in the reply text.
            if (H.ResHtml.Contains("file_id"))
            {
                // The share link is requested for the same app-folder path that was just uploaded.
                return GetShareLink("/" + FileName);
            }
            return "文件分享链接获取失败";
        }
        public string GetShareLink(string RemoteFile)
        {
            string RootDir = "app_folder";
            // The leading slash is trimmed before encoding, so "/a.apk" gives a URL ending in
            // "1/shares/app_folder/" followed by the encoded "a.apk".
            String url = GetWithsignUrl(String.Format(SharesUrl, ApiVersion, RootDir, RequestBuilder.UrlEncode(RemoteFile.Trim('/'), "/")));
            String StrJson = getHttpData(url);
            if (StrJson == null)
                return null;
            Dictionary<string, object> dicjson = JsonConvert.DeserializeObject<Dictionary<string, object>>(StrJson);
            if (dicjson == null)
            {
                ErrorMessage = "无法解析Json数据";
                return null;
            }
            // Returns the link from the url field, or null on failure, whereas UploadFile returns
            // a message string when it fails.
            return dicjson["url"].ToString();
        }
    }
}
