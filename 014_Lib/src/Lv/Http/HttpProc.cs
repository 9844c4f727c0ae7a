using System.IO;
using System.Net;
using System.Text;

namespace Lv.Http
{
    /// <summary>
    /// One web request: set Address (and the rest), call Proc, read ResHtml.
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

        /// <summary>
        /// The page text of the last Proc; "" when the request failed.
        /// </summary>
        public string ResHtml = "";

        public void Proc()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Address);
            if (WebProxy != null)
            {
                request.Proxy = WebProxy;
            }
            try
            {
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding))
                {
                    ResHtml = reader.ReadToEnd();
                }
            }
            catch (WebException)
            {
                ResHtml = "";
            }
        }
    }
}
