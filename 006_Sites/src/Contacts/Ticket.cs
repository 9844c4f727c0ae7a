using System.Runtime.CompilerServices;
using Lv;
using Lv.Database;
using Lv.Http;

namespace Contacts
{
    /// <summary>
    /// Accessors are plain Get and Set methods, not a C# property, so property syntax and data
    /// binding do not see these values.
    /// </summary>
    public class Ticket
    {
        string subject;

        string body;

        /// <summary>
        /// SpecialName marks the method for tools, but C# still treats it as an ordinary method.
        /// </summary>
        [SpecialName]
        public string GetSubject()
        {
            return this.subject;
        }

        [SpecialName]
        public void SetSubject(string value)
        {
            this.subject = value;
        }

        [SpecialName]
        public string GetBody()
        {
            return this.body;
        }

        [SpecialName]
        public void SetBody(string value)
        {
            this.body = value;
        }

        string sender;

        [SpecialName]
        public string GetSender()
        {
            return this.sender;
        }

        [SpecialName]
        public void SetSender(string value)
        {
            this.sender = value;
        }

        string recipient;

        [SpecialName]
        public string GetRecipient()
        {
            return this.recipient;
        }

        [SpecialName]
        public void SetRecipient(string value)
        {
            this.recipient = value;
        }

        string cc;

        [SpecialName]
        public string GetCc()
        {
            return this.cc;
        }

        [SpecialName]
        public void SetCc(string value)
        {
            this.cc = value;
        }

        string bcc;

        [SpecialName]
        public string GetBcc()
        {
            return this.bcc;
        }

        [SpecialName]
        public void SetBcc(string value)
        {
            this.bcc = value;
        }

        /// <summary>
        /// tag has both accessors.
        /// </summary>
        string tag;
        /// <summary>
        /// label has a getter only; no method in this class writes it, so it reads null.
        /// </summary>
        string label;

        [SpecialName]
        public string GetTag()
        {
            return this.tag;
        }

        [SpecialName]
        public void SetTag(string value)
        {
            this.tag = value;
        }

        [SpecialName]
        public string GetLabel()
        {
            return this.label;
        }

        /// <summary>
        /// These fields have no accessors, so only code inside the class can touch them.
        /// </summary>
        EShopStats.App.SiteSpider spider;

        string url;

        string html;

        SQLite database;

        EShopStats.App.CrawlRequest request;

        int count;
    }
}
