/*
 * Holds an XML document, a file path and two flags. Only the flags are exposed: AutoLoad and
 * ValidateOnLoad store and return their values without checks, and both are false by default.
 */
using System.Windows.Forms;
using System.Xml;

namespace App.Ui
{
    public class XmlSettings
    {
        private System.Xml.XmlDocument document;
        private string filePath;
        private bool autoLoad;
        private bool validateOnLoad;
#pragma warning disable 109
        #region jobapi_data_export
        public bool AutoLoad
        {
            get
            {
                return autoLoad;
            }
            set
            {
                autoLoad = value;
            }
        }
        public bool ValidateOnLoad
        {
            get
            {
                return validateOnLoad;
            }
            set
            {
                validateOnLoad = value;
            }
        }
        #endregion
#pragma warning restore 109
    }
}
