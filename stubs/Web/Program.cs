// Stand-in for the outside web sites that the program and its plug-ins call by fixed host names.
// An HTTP server on 127.0.0.1, reached as a proxy through http_proxy (and https_proxy): a request
// "GET http://host/path?query HTTP/1.1" is answered by the cloud-disk services' stand-in
// (Services.cs) when it is theirs, else with the file <folder>/host/path?query (a '/' inside the
// query is written %2F in the file name), or 404 when there is none. A "CONNECT host:443" is
// answered over TLS with the certificate given, and its requests are answered the same way.
// Usage: WebStandIn.exe <folder> [port] [certificate.pfx]; it prints the port it listens on
// (0 or none: any free one).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace WebStandIn
{
    static class Program
    {
        private static string folder;
        private static X509Certificate2 certificate;

        static void Main(string[] args)
        {
            folder = Path.GetFullPath(args[0]);
            if (args.Length > 2)
            {
                certificate = new X509Certificate2(args[2], "");
            }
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
        /// One request a connection (or one CONNECT and the request inside it): reads it, answers
        /// it and closes.
        /// </summary>
        private static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream stream = client.GetStream();
                    string address = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
                    string[] requestLine = ReadLine(stream).Split(' ');
                    Dictionary<string, string> headers = ReadHeaders(stream);
                    if (requestLine[0] == "CONNECT")
                    {
                        Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"));
                        SslStream secure = new SslStream(stream);
                        secure.AuthenticateAsServer(certificate);
                        stream = secure;
                        string host = requestLine[1].Split(':')[0];
                        requestLine = ReadLine(stream).Split(' ');
                        headers = ReadHeaders(stream);
                        requestLine[1] = "https://" + host + requestLine[1];
                    }
                    byte[] body = new byte[headers.ContainsKey("Content-Length") ? int.Parse(headers["Content-Length"]) : 0];
                    for (int read = 0; read < body.Length;)
                    {
                        read += stream.Read(body, read, body.Length - read);
                    }
                    Uri url = requestLine[1].StartsWith("/") ? new Uri("http://" + headers["Host"] + requestLine[1]) : new Uri(requestLine[1]);
                    string status;
                    byte[] answer = Services.Answer(requestLine[0], url, headers, body, address, out status);
                    string file = FileOf(url);
                    if (answer != null)
                    {
                        Answer(stream, status, answer);
                    }
                    else if (File.Exists(file))
                    {
                        Answer(stream, "200 OK", File.ReadAllBytes(file));
                    }
                    else
                    {
                        Answer(stream, "404 Not Found", Encoding.UTF8.GetBytes("not found: " + url));
                    }
                    stream.Flush();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
        }

        private static Dictionary<string, string> ReadHeaders(Stream stream)
        {
            Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (string line = ReadLine(stream); line != ""; line = ReadLine(stream))
            {
                int colon = line.IndexOf(':');
                headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            return headers;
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
            Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
            Write(stream, body);
        }

        private static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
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
