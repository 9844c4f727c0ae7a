using System.Xml;

namespace Lv
{
    /// <summary>
    /// XML helpers.
    /// </summary>
    public class Xml
    {
        /// <summary>
        /// A new document: the UTF-8 declaration and an empty root element.
        /// </summary>
        public static XmlDocument CreateXmlDocument()
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", null));
            document.AppendChild(document.CreateElement("root"));
            return document;
        }
    }
}
