/*
 * Stores a ticket's subject, body, sender, recipient, cc, bcc, tag and label as strings, reached
 * through Get and Set method pairs instead of properties. Each setter stores its argument as
 * given, so callers get back exactly what they set, including null. A field that was never set
 * returns null.
 */
using Lv;
using Lv.Database;
using Lv.Http;

namespace Contacts
{
    public class Ticket
    {
        string subject;

        string body;

        public string GetSubject()
        {
            return this.subject;
        }

        public void SetSubject(string value)
        {
            this.subject = value;
        }

        public string GetBody()
        {
            return this.body;
        }

        public void SetBody(string value)
        {
            this.body = value;
        }

        string sender;

        public string GetSender()
        {
            return this.sender;
        }

        public void SetSender(string value)
        {
            this.sender = value;
        }

        string recipient;

        public string GetRecipient()
        {
            return this.recipient;
        }

        public void SetRecipient(string value)
        {
            this.recipient = value;
        }

        /// <summary>
        /// Held as a single string with no splitting or address parsing here, so any list format is
        /// the caller's convention.
        /// </summary>
        string cc;

        public string GetCc()
        {
            return this.cc;
        }

        public void SetCc(string value)
        {
            this.cc = value;
        }

        string bcc;

        public string GetBcc()
        {
            return this.bcc;
        }

        public void SetBcc(string value)
        {
            this.bcc = value;
        }

        /// <summary>
        /// tag and label are independent strings; setting one leaves the other unchanged.
        /// </summary>
        string tag;
        string label;

        public string GetTag()
        {
            return this.tag;
        }

        public void SetTag(string value)
        {
            this.tag = value;
        }

        public string GetLabel()
        {
            return this.label;
        }

        EShopStats.App.SiteSpider spider;

        string url;

        string html;

        SQLite database;

        EShopStats.App.CrawlRequest request;

        int count;
    }
}
