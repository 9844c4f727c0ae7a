/*
 * Loads a single on/off preference from First.xml under Paths.BasePath the first time the type is
 * used, and writes it back when SaveSettings runs. The flag is stored as whether an attribute
 * exists on the root element, not as its value. The static constructor sets up the document and
 * path that IsFirstRun and SaveSettings both rely on.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace AppConfig
{
	public class XmlSettings
	{
		public static XmlSettings Instance;

		private static XmlDocument document;
		private static string filePath;

		static XmlSettings()
		{
			Instance = new XmlSettings();
			document = new XmlDocument();
			filePath = Paths.BasePath + "First.xml";
			if (File.Exists(filePath))
			{
				try
				{
					document.Load(filePath);
					XmlElement xmlElement = document.DocumentElement;
					// Any attribute with this name counts as true, whatever its value;
					// SaveSettings writes it with an empty value.
					Instance.IsMinsizeByClose = xmlElement.HasAttribute("IsMinsizeByClose");
				}
				catch
				{
					// An unreadable file starts again from an empty root, which the next save writes.
					document = new XmlDocument();
					document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", null));
					document.AppendChild(document.CreateElement("root"));
				}
			}
			else
			{
				document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", null));
				document.AppendChild(document.CreateElement("root"));
			}
		}

		public static bool IsFirstRun
		{
			get
			{
				// Checks the file rather than a flag, so this turns false once any save has
				// created the file.
				return !File.Exists(filePath);
			}
		}

		public void SaveSettings()
		{
			try
			{
				XmlElement xmlElement = document.DocumentElement;
				if (IsMinsizeByClose)
				{
					// Only the attribute's presence matters, so an empty value is enough.
					xmlElement.SetAttribute("IsMinsizeByClose", string.Empty);
				}
				else
				{
					xmlElement.RemoveAttribute("IsMinsizeByClose");
				}
				document.Save(filePath);
			}
			catch
			{
			}
		}

		public bool IsMinsizeByClose = false;
	}
}
