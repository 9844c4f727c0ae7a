/*
 * Holds host, path, content type, referer and a name-to-value parameter map for a request.
 * SetParameter has an empty body, so Parameters changes only through direct access.
 */
using System.Collections.Generic;
using System.Text;

namespace SpiderModels
{
    public class RequestState
    {
        public string Host;
        public string Path;
        public string ContentType;
        public string Referer;

        private Encoding encoding;
        public Dictionary<string, string> Parameters;

        public void SetParameter(string name, string value)
        {
        }

        public string DisplayText { get; }
    }
}
