using System.IO;
using System.Net;
using System.Text;

namespace Lv.Http
{
    /// <summary>
    /// One web request: set Address (and the rest), call Proc, read ResHtml and StatusCode. With
    /// BinaryData set the request is a POST of those bytes; a body made by CreateBytes goes as
    /// multipart/form-data with its boundary.
    /// </summary>
    public class HttpProc
    {
        public string Address;

        /// <summary>
        /// How the page is decoded; the system's default when not set.
        /// </summary>
        public Encoding Encoding = Encoding.Default;

        /// <summary>
        /// The proxy; the system's default proxy when not set.
        /// </summary>
        public IWebProxy WebProxy;

        public string UserAgent;

        /// <summary>
        /// Milliseconds.
        /// </summary>
        public int TimeOut = 100000;

        public bool KeepAlive;

        public CookieContainer Cookies = new CookieContainer();

        /// <summary>
        /// The body to POST; null for a GET.
        /// </summary>
        public byte[] BinaryData;

        /// <summary>
        /// The page text of the last Proc; "" when no answer came.
        /// </summary>
        public string ResHtml = "";

        /// <summary>
        /// The HTTP status of the last Proc; 0 when no answer came.
        /// </summary>
        public int StatusCode;

        public void Proc()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Address);
            if (WebProxy != null)
            {
                request.Proxy = WebProxy;
            }
            request.UserAgent = UserAgent;
            request.Timeout = TimeOut;
            request.KeepAlive = KeepAlive;
            request.CookieContainer = Cookies;
            ResHtml = "";
            StatusCode = 0;
            try
            {
                if (BinaryData != null)
                {
                    request.Method = "POST";
                    request.ContentType = CreateBytes.ContentTypeOf(BinaryData);
                    request.ContentLength = BinaryData.Length;
                    using (Stream body = request.GetRequestStream())
                    {
                        body.Write(BinaryData, 0, BinaryData.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    Read(response);
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    Read((HttpWebResponse)ex.Response);
                }
            }
        }

        private void Read(HttpWebResponse response)
        {
            StatusCode = (int)response.StatusCode;
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding))
            {
                ResHtml = reader.ReadToEnd();
            }
        }
    }
}
