/*
 * Options window reached through the static Instance property, with checkboxes for caching and
 * logging, an OK button, and an XML configuration document stored statically together with an
 * instance path field.
 */
using System.Windows.Forms;
using System.Xml;
using Lv;

namespace SearchSources
{
    public class OptionsForm : Form
    {
        private static OptionsForm instance;
        private System.ComponentModel.IContainer components;
        private CheckBox cacheCheckBox;
        private CheckBox loggingCheckBox;
        private Button okButton;
        public static OptionsForm Instance
        {
            get { return instance; }
        }
        private static XmlDocument configDocument;
        private string configPath;
        public ToolStripMenuItem configMenuItem;
    }
}
