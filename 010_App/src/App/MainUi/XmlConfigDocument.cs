/*
 * Holds a System.Xml document with its root, a section and a current element plus a list of
 * RowData rows, and exposes the node name, document, root and section as read-write properties.
 */
using System.Collections.Generic;

namespace App.MainUi {
	internal class XmlConfigDocument {
		private string nodeName;

		private System.Xml.XmlDocument document;

		private System.Xml.XmlElement rootElement;

		private System.Xml.XmlElement sectionElement;

		private System.Collections.Generic.List<RowData> rows;

		private System.Xml.XmlElement currentElement;

		public string NodeName {
			get;
			set;
		}

		public System.Xml.XmlDocument Document {
			get;
			set;
		}

		public System.Xml.XmlElement RootElement {
			get;
			set;
		}

		public System.Xml.XmlElement SectionElement {
			get;
			set;
		}
	}
}
