using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace KuaiPan.Client
{
    /// <summary>
    /// Signs a request of the KuaiPan API with OAuth 1.0 (HMAC-SHA1): the client's consumer key
    /// and secret, and its access token and secret when it has them.
    /// </summary>
    public class RequestBuilder
    {
        private readonly KuaiPanClient client;

        public string OAUTH_URL;

        /// <summary>
        /// The request's own parameters, signed with the OAuth ones.
        /// </summary>
        public SortedDictionary<object, object> OAUTH_PARAM = new SortedDictionary<object, object>();

        public RequestBuilder(KuaiPanClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// OAUTH_URL with every parameter and the signature of a GET of it.
        /// </summary>
        public string GetFullUrl()
        {
            SortedDictionary<string, string> parameters = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (KeyValuePair<object, object> pair in OAUTH_PARAM)
            {
                parameters[pair.Key.ToString()] = pair.Value.ToString();
            }
            parameters["oauth_consumer_key"] = client.ConsumerKey;
            parameters["oauth_nonce"] = Guid.NewGuid().ToString("N");
            parameters["oauth_signature_method"] = "HMAC-SHA1";
            parameters["oauth_timestamp"] = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
            parameters["oauth_version"] = "1.0";
            if (!string.IsNullOrEmpty(client.AccessToken))
            {
                parameters["oauth_token"] = client.AccessToken;
            }
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> pair in parameters)
            {
                pairs.Add(UrlEncode(pair.Key, "") + "=" + UrlEncode(pair.Value, ""));
            }
            string query = string.Join("&", pairs.ToArray());
            string baseString = "GET&" + UrlEncode(OAUTH_URL, "") + "&" + UrlEncode(query, "");
            string key = UrlEncode(client.ConsumerSecret, "") + "&" + UrlEncode(client.AccessTokenSecret ?? "", "");
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.ASCII.GetBytes(key)))
            {
                string signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString)));
                return OAUTH_URL + "?" + query + "&oauth_signature=" + UrlEncode(signature, "");
            }
        }

        /// <summary>
        /// Percent-encodes the UTF-8 bytes of the text as OAuth does: letters, digits and -._~ stay,
        /// and so do the characters in safe.
        /// </summary>
        public static string UrlEncode(string text, string safe)
        {
            StringBuilder encoded = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(text))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || "-._~".IndexOf(c) >= 0 || (b < 128 && safe.IndexOf(c) >= 0))
                {
                    encoded.Append(c);
                }
                else
                {
                    encoded.Append('%').Append(b.ToString("X2"));
                }
            }
            return encoded.ToString();
        }
    }
}
