/*
 * Per-connection state for an HttpServer: the TcpClient, a response writer and buffer, the parsed
 * request line, headers and body. instanceCount and Utf8 are static, so all sessions share them.
 */
namespace App.Core
{
    using System;
    using System.Net.Sockets;
    using System.Text;
    using System.Collections;
    using System.Threading;
    using System.IO;
    using System.Web;

    public class ClientSession
    {
        private const int BUF_SIZE = 4096;
        public TcpClient Connection;
        public HttpServer Server;
        public StreamWriter Writer;
        Stream inputStream = null;
        bool completed;
        /// <summary>
        /// A non-generic Hashtable: values come back as object, and string keys match
        /// case-sensitively, so header names differing only in case are separate entries.
        /// </summary>
        public Hashtable Headers = new Hashtable();

        private static int instanceCount;
        public static UTF8Encoding Utf8;
        private string rawRequest;
        public StringBuilder ResponseBuffer;

        private AutoResetEvent readSignal;
        private string requestMethod, requestUrl, protocolVersion;
        private DateTime lastActivity;

        public string Body;
        public string Host { get; set; }
        public string Path { get; set; }
        public string Query { get; set; }
        public DateTime Timestamp { get; set; }
        public string UserAgent { get; set; }
    }
}
