using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace App.Settings
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class AppSettings : ApplicationSettingsBase
    {
        public AppSettings()
        {
        }

        private static AppSettings defaultInstance = (AppSettings)Synchronized(new AppSettings());
        public static AppSettings Default
        {
            get { return defaultInstance; }
        }
    }
}
