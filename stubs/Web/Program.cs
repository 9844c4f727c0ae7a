// Stand-in for the outside web sites that the program and its plug-ins call by fixed host names.
// An HTTP server on 127.0.0.1, reached as a proxy through http_proxy: a request
// "GET http://host/path?query HTTP/1.1" is answered with the file <folder>/host/path?query
// (a '/' inside the query is written %2F in the file name), or 404 when there is none.
// Usage: WebStandIn.exe <folder> [port]; it prints the port it listens on (0 or none: any free one).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WebStandIn
{
    static class Program
    {
        private static string folder;

        static void Main(string[] args)
        {
            folder = Path.GetFullPath(args[0]);
            TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 1 ? int.Parse(args[1]) : 0);
            listener.Start();
            Console.WriteLine(((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// One request a connection: reads it, answers it and closes.
        /// </summary>
        private static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                string[] requestLine = ReadLine(stream).Split(' ');
                Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (string line = ReadLine(stream); line != ""; line = ReadLine(stream))
                {
                    int colon = line.IndexOf(':');
                    headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
                byte[] body = new byte[headers.ContainsKey("Content-Length") ? int.Parse(headers["Content-Length"]) : 0];
                for (int read = 0; read < body.Length;)
                {
                    read += stream.Read(body, read, body.Length - read);
                }
                Uri url = requestLine[1].StartsWith("/") ? new Uri("http://" + headers["Host"] + requestLine[1]) : new Uri(requestLine[1]);
                string file = FileOf(url);
                if (File.Exists(file))
                {
                    Answer(stream, "200 OK", File.ReadAllBytes(file));
                }
                else
                {
                    Answer(stream, "404 Not Found", Encoding.UTF8.GetBytes("not found: " + url));
                }
            }
        }

        private static string FileOf(Uri url)
        {
            string path = url.AbsolutePath.TrimStart('/');
            if (url.Query != "")
            {
                path += url.Query.Replace("/", "%2F");
            }
            return Path.Combine(folder, url.Host, path);
        }

        private static void Answer(Stream stream, string status, byte[] body)
        {
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            for (int b = stream.ReadByte(); b != '\n' && b != -1; b = stream.ReadByte())
            {
                if (b != '\r')
                {
                    line.Append((char)b);
                }
            }
            return line.ToString();
        }
    }
}
