/*
 * Uploads a local file to a remote file-transfer service in two HTTP steps using Lv.Http.HttpProc.
 * GetAddress builds a check URL signed with a double MD5 over the token, salt, current Unix time,
 * random letters, the caller's public IP, a version string and the user id. UploadFile sends that
 * URL and, if the reply carries an upload target, posts the file to it as a multipart form. The
 * token, user id and salt from the constructor are the only stored state, and each call fetches a
 * fresh time, IP and random string. The result is the download URL on success, otherwise the raw
 * text of the last response.
 */
using System;
using System.Text;
using System.Web;

namespace XunleiMailUpload
{
    /// <summary>
    /// 上传文件到迅雷快传
    /// </summary>
    public class XunleiMailUploader
    {
        #region Attribute
        /// <summary>
        /// token
        /// </summary>
        private string AddressToken
        {
            get
            {
                return mToken;
            }
            set
            {
                mToken = value;
            }
        }
        private string mToken;

        /// <summary>
        /// userID
        /// </summary>
        private string AddressUserID
        {
            get
            {
                return mUserID;
            }
            set
            {
                mUserID = value;
            }
        }
        private string mUserID;

        /// <summary>
        /// salt
        /// </summary>
        private string AddressSalt
        {
            get
            {
                return mSalt;
            }
            set
            {
                mSalt = value;
            }
        }
        private string mSalt;

        /// <summary>
        /// Sent as the version parameter and also hashed into md5_key, so the two always agree.
        /// </summary>
        private string mVersion = "1.0";

        #endregion

        #region Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mToken"></param>
        /// <param name="mUserID"></param>
        /// <param name="mSalt"></param>
        public XunleiMailUploader(string mToken, string mUserID, string mSalt)
        {
            // Nothing is validated; a null value becomes empty text both in the hash input and in
            // the formatted URL.
            this.AddressToken = mToken;
            this.AddressUserID = mUserID;
            this.AddressSalt = mSalt;
        }
        #endregion

        #region Methods
        /// <summary>
        /// 得到上传地址
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="FileLength"></param>
        /// <returns></returns>
        private string GetAddress(string FileName, long FileLength)
        {
            //得到时间
            string mTimeNow = GetTimeNow();

            //得到ip
            string mIp = GetIp();

            //得到8位随机字母
            string mRandomString = RandomLetters(8);

            string md5_key;

            // MD5 is applied twice, each time producing lowercase hex. The input is token, salt,
            // time, random letters, IP, version and user id joined in that order with no
            // separators. The user id appears only here, never in the URL.
            md5_key = MD5(MD5(this.AddressToken + this.AddressSalt + mTimeNow + mRandomString + mIp + mVersion + this.AddressUserID));

            // The token fills app_id and the salt fills host; recver_email and msg are left empty,
            // and cachetime is fixed in the template.
            string Address = @"http://kuai.xunlei.com/webfilemail_interface?action=webfilemail_upload_check&recver_email=&msg=&isfujiantong=1&cachetime=1362124285393&app_id={0}&host={1}&time={2}&rand={3}&client_ip={4}&version={5}&md5_key={6}&files={8},{7}";

            // Note that {8} comes before {7}, so files is sent as "name,length". The file name is
            // URL-encoded before it is inserted.
            Address = String.Format(Address, this.AddressToken, this.AddressSalt, mTimeNow, mRandomString, mIp, mVersion, md5_key, FileLength, System.Web.HttpUtility.UrlEncode(FileName, System.Text.Encoding.UTF8));

            return Address;
        }

        /// <summary>
        /// 上传文件到迅雷快传
        /// </summary>
        /// <param name="AppPath"></param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public string UploadFile(string AppPath, string FileName)
        {
            Lv.Http.HttpProc mHttp = new Lv.Http.HttpProc();
            System.IO.FileInfo mFinfo = new System.IO.FileInfo(AppPath);
            // The length is taken once and used both in the check URL and in the file_size form
            // field.
            long flength = mFinfo.Length;

            string Address = GetAddress(FileName, flength);

            mHttp.Address = Address;
            mHttp.Encoding = System.Text.Encoding.UTF8;
            mHttp.Proc();

            string mContent = mHttp.ResHtml;
            // A reply without download_url is returned as is, so callers receive either a URL or
            // response text and must tell the two apart.
            if (!mContent.Contains("download_url"))
            {
                return mContent;
            }

            // Only the first message is used; its PostUrl, TaskId, ResId and PostKey drive the
            // second request.
            Responses.UploadResult resupload = Newtonsoft.Json.JsonConvert.DeserializeObject<Responses.UploadResult>(mContent);

            if (!string.IsNullOrEmpty(resupload.Messages[0].PostUrl))
            {
                mHttp.Address = resupload.Messages[0].PostUrl;
                // The same HttpProc is reused, so these settings take effect only for the form
                // post.
                mHttp.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.31 (KHTML, like Gecko) Chrome/26.0.1410.12 Safari/537.31";
                mHttp.TimeOut = 30000;
                mHttp.Encoding = System.Text.Encoding.UTF8;
                mHttp.KeepAlive = true;

                //组装表单
                Lv.Http.CreateBytes mBytes = new Lv.Http.CreateBytes(System.Text.Encoding.UTF8);
                System.Collections.ArrayList Forms = new System.Collections.ArrayList();
                Forms.Add(mBytes.CreateFieldData("Filename", FileName));
                Forms.Add(mBytes.CreateFieldData("file_size", flength.ToString()));
                Forms.Add(mBytes.CreateFieldData("task_id", resupload.Messages[0].TaskId));
                Forms.Add(mBytes.CreateFieldData("res_id", resupload.Messages[0].ResId));
                Forms.Add(mBytes.CreateFieldData("post_key", resupload.Messages[0].PostKey));
                // uid carries the token, not the user id.
                Forms.Add(mBytes.CreateFieldData("uid", this.AddressToken));

                System.IO.FileStream fs = new System.IO.FileStream(AppPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                byte[] fileBytes;
                try
                {
                    // The whole file is held in memory before the form is assembled.
                    fileBytes = new byte[fs.Length];
                    fs.Read(fileBytes, 0, Convert.ToInt32(fs.Length));
                }
                finally
                {
                    fs.Close();
                }

                Forms.Add(mBytes.CreateFieldData("Filedata", FileName, fileBytes));
                Forms.Add(mBytes.CreateFieldData("Upload", "Submit Query"));

                mHttp.BinaryData = mBytes.JoinBytes(Forms);
                mHttp.Proc();

                // Success is judged only by "handle ok" in the reply, and the download URL from
                // the first reply is then returned. Otherwise the latest response text is
                // returned; when PostUrl was empty, that is still the check reply.
                if (mHttp.ResHtml.Contains("handle ok"))
                {
                    return resupload.Messages[0].DownloadUrl;
                }
            }

            return mHttp.ResHtml;
        }

        /// <summary>
        /// 得到Ip
        /// </summary>
        /// <returns></returns>
        private string GetIp()
        {
            // Fetches an external page that shows the caller's address, decodes it as gb2312 and
            // returns the first dotted IPv4 match; with no match, Groups[0].Value is the empty
            // string.
            Lv.Http.HttpProc mHttp = new Lv.Http.HttpProc();

            mHttp.Address = "http://ip.qq.com";
            mHttp.Encoding = System.Text.Encoding.GetEncoding("gb2312");

            mHttp.Proc();

            System.Text.RegularExpressions.Regex re;

            //得到Ip
            re = new System.Text.RegularExpressions.Regex(@"((25[0-5]|2[0-4]\d|1\d\d|[1-9]\d|\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]\d|[1-9])", System.Text.RegularExpressions.RegexOptions.None);
            System.Text.RegularExpressions.Match m = re.Match(mHttp.ResHtml);

            return m.Groups[0].Value;
        }

        /// <summary>
        /// 得到时间
        /// </summary>
        /// <returns></returns>
        private static string GetTimeNow()
        {
            // Unix time in seconds. Convert.ToInt64 rounds TotalSeconds to the nearest whole
            // number instead of truncating, so 100.6 becomes 101.
            TimeSpan TimeSpan = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(TimeSpan.TotalSeconds).ToString();
        }

        /// <summary>
        /// md5加密字符串
        /// </summary>
        /// <param name="EncryptString"></param>
        /// <returns></returns>
        private static string MD5(string EncryptString)
        {
            // Hashes the UTF-8 bytes and returns 32 lowercase hex characters, two per byte.
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] result = System.Text.Encoding.UTF8.GetBytes(EncryptString);
            result = md5.ComputeHash(result);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (byte b in result)
                sb.Append(b.ToString("x2").ToLower());
            return sb.ToString();
        }

        /// <summary>
        /// 得到随机字母
        /// </summary>
        /// <param name="Length"></param>
        /// <returns></returns>
        private string RandomLetters(int Length)
        {
            char[] mLetters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();
            int mMax = mLetters.Length - 1;
            string mResult = "";
            Random mRandom = new Random();
            for (int i = 0; i < Length; i++)
            {
                // Next's upper bound is exclusive, so mMax + 1 (26) makes every letter from A to Z
                // reachable; Length 8 yields eight letters.
                mResult = mResult + mLetters[mRandom.Next(0, mMax + 1)];
            }
            return mResult;
        }
        #endregion
    }
}
