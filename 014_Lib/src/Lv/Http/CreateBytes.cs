using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Lv.Http
{
    /// <summary>
    /// Builds a multipart/form-data body: one CreateFieldData a field, then JoinBytes.
    /// </summary>
    public class CreateBytes
    {
        private readonly Encoding encoding;

        public readonly string Boundary = "----------" + Guid.NewGuid().ToString("N");

        public CreateBytes(Encoding encoding)
        {
            this.encoding = encoding;
        }

        /// <summary>
        /// A text field.
        /// </summary>
        public byte[] CreateFieldData(string name, string value)
        {
            return encoding.GetBytes("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\"\r\n\r\n" + value + "\r\n");
        }

        /// <summary>
        /// A file field.
        /// </summary>
        public byte[] CreateFieldData(string name, string fileName, byte[] content)
        {
            byte[] head = encoding.GetBytes("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            MemoryStream field = new MemoryStream();
            field.Write(head, 0, head.Length);
            field.Write(content, 0, content.Length);
            field.Write(new byte[] { 13, 10 }, 0, 2);
            return field.ToArray();
        }

        /// <summary>
        /// The fields (byte arrays) in order, closed by the end boundary.
        /// </summary>
        public byte[] JoinBytes(ArrayList fields)
        {
            MemoryStream body = new MemoryStream();
            foreach (byte[] field in fields)
            {
                body.Write(field, 0, field.Length);
            }
            byte[] end = encoding.GetBytes("--" + Boundary + "--\r\n");
            body.Write(end, 0, end.Length);
            return body.ToArray();
        }

        /// <summary>
        /// The Content-Type of a body: multipart/form-data with the boundary it opens with, else a
        /// form post.
        /// </summary>
        public static string ContentTypeOf(byte[] body)
        {
            string start = Encoding.ASCII.GetString(body, 0, Math.Min(body.Length, 200));
            int end = start.IndexOf("\r\n");
            if (start.StartsWith("--") && end > 2)
            {
                return "multipart/form-data; boundary=" + start.Substring(2, end - 2);
            }
            return "application/x-www-form-urlencoded";
        }
    }
}
