/*
 * Checks how the extension registry finds, loads, disables, enables and records the catalogue's
 * page-collector extension, and how the web-post rule dialog collects links and builds rules.
 * Every test starts from the freshly restored config database of the base class, so rows changed
 * by one test are gone in the next. Scan hands four caller-owned collections to ScanExtensions,
 * which fills them, and Find locates dialog controls by name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppConfig;
using CalleTec;
using CalleTec.Old;
using DorvaVik.Api;
using LorlaLor.Table;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The extension registry on the program's own catalogue (config.db3) and CalleTec.dll, as
    /// AppState.Bootstrap loads them, and the page collector's web-post rule dialog.
    /// </summary>
    public class ExtensionTests : ConfigDatabase
    {
        /// <summary>
        /// App code of the catalogue extension, also used as the key of its record in AppInfos.
        /// </summary>
        private const string Collector = "app_页面采集器";

        [Fact]
        public void Start_LoadsTheCatalogueExtensionAsTheCurrentApp()
        {
            // The loaded extension is the current app. It is found for a path ending in .OEO but
            // not for .job, and its library is cached under the MD5 of the library file's contents
            // plus .dll.
            IApp app = ExtensionRegistry.FindLoadedApp(Collector);

            Assert.Equal("App.Ui.SpiderApp", app.GetType().FullName);
            Assert.Same(app, Globals._atcIEApp);
            Assert.Same(app, ExtensionRegistry.FindAppByFileExt(@"jobs\news.OEO"));
            Assert.Null(ExtensionRegistry.FindAppByFileExt("news.job"));
            Assert.True(File.Exists(Paths.MyPubVarExtCacheDir + Lv.Crypt.MD5File(Paths.LsPubVarExtDllDir + @"CalleTec/CalleTec.dll") + ".dll"));
            Assert.Equal("页面采集器", ExtensionRegistry.AppInfos[Collector].AppName);
        }

        [Fact]
        public void Registry_DisablesEnablesActivatesAndSavesRecords()
        {
            IApp app = ExtensionRegistry.FindApp(Collector);

            // Disabling clears the current app and unloads the extension, yet FindApp still
            // returns the same instance, and disabling again returns false. EnableApp then
            // succeeds, ActivateApp returns false, and EnableApp(null) returns false.
            Assert.True(ExtensionRegistry.DisableApp(app));
            Assert.Null(Globals._atcIEApp);
            Assert.Null(ExtensionRegistry.FindLoadedApp(Collector));
            Assert.Same(app, ExtensionRegistry.FindApp(Collector));
            Assert.False(ExtensionRegistry.DisableApp(app));
            Assert.True(ExtensionRegistry.EnableApp(app));
            Assert.False(ExtensionRegistry.ActivateApp(app));
            Assert.False(ExtensionRegistry.EnableApp(null));
            AppInfo record = new AppInfo();
            record.VerDllName = "Other";
            // SaveAppInfo files the record under its VerDllName.
            ExtensionRegistry.SaveAppInfo(record);
            Assert.Same(record, ExtensionRegistry.AppInfos["Other"]);
        }

        private static void Scan(Dictionary<string, IApp> active, Dictionary<string, IApp> inactive, Dictionary<string, AppInfo> records, List<string> broken)
        {
            // active and inactive receive extensions keyed by app code, records receives AppInfo
            // rows under the same key, and broken receives the names of libraries that failed to
            // load.
            ExtensionRegistry.ScanExtensions(active, inactive, records, broken);
        }

        [Fact]
        public void Registry_TakesAnInactiveRecordOrNoRecordAsInactive()
        {
            // Setting OnlineVersion = 0 on every row makes each extension inactive; in that state
            // InitializeExtensions throws.
            Globals.DbOperator.ExeSql("update AppInfo set OnlineVersion=0");
            Dictionary<string, IApp> active = new Dictionary<string, IApp>(), inactive = new Dictionary<string, IApp>();
            Dictionary<string, AppInfo> records = new Dictionary<string, AppInfo>();
            Scan(active, inactive, records, new List<string>());
            Assert.Empty(active);
            Assert.Contains(Collector, inactive.Keys);
            Assert.Throws<Exception>(() => ExtensionRegistry.InitializeExtensions());

            // With no rows at all, the extension is still found and counted inactive, and a record
            // is made up for it with AppCode 未知.
            Globals.DbOperator.ExeSql("delete from AppInfo");
            records.Clear();
            inactive.Clear();
            Scan(active, inactive, records, new List<string>());
            Assert.Contains(Collector, inactive.Keys);
            Assert.Equal("未知", records[Collector].AppCode);
        }

        [Fact]
        public void Registry_ReportsALibraryThatDoesNotLoadAndTakesItsMark()
        {
            Directory.CreateDirectory(Paths.LsPubVarExtDllDir + "Broken");
            // A text file where the library is expected, plus a row with DevVersion 1, makes a
            // library that fails to load.
            File.WriteAllText(Paths.LsPubVarExtDllDir + "Broken/Broken.dll", "no library");
            try
            {
                Globals.DbOperator.ExeSql("insert into AppInfo (VerDllName, AppCode, AppVersion, OnlineVersion, DevVersion) values ('Broken', 'Broken', '1.0', 1, 1)");
                List<string> broken = new List<string>();
                Scan(new Dictionary<string, IApp>(), new Dictionary<string, IApp>(), new Dictionary<string, AppInfo>(), broken);

                // The scan lists it as broken and writes DevVersion 0 into its stored row.
                Assert.Equal(new[] { "Broken" }, broken);
                Assert.Equal(0, AppInfo.GetDbExtDic()["Broken"].DevVersion);
            }
            finally
            {
                // The folder sits in the extension directory, which the base class's config
                // restore leaves alone, so it is removed even when an assertion fails.
                Directory.Delete(Paths.LsPubVarExtDllDir + "Broken", true);
            }
        }

        [Fact]
        public void WebPostRule_CollectsKeepsAndMakesRules()
        {
            RendatorWebPost dialog = new RendatorWebPost();
            dialog.CurrentUrl = "http://www.example.com/list.html";
            dialog.FormFields = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("subject", "标题") };
            // Field names the form field to read, Regex picks links from each page, and
            // NextPageRegex picks the next list pages to follow.
            dialog.JobWebPost = new JobWebPost { Field = "subject", Regex = "href=\"([^\"]+)\"", NextPageRegex = @"list\d+\.html$" };
            dialog.Show();
            ListBox results = Find<ListBox>(dialog, "resultListBox");
            TextBox regex = Find<TextBox>(dialog, "regexTextBox");

            Find<Button>(dialog, "crawlSiteButton").PerformClick();
            Assert.Equal(new[] { "item/1.html", "item/2.html", "list2.html", "item/3.html" }, results.Items.Cast<KeyValuePair<string, string>>().Select(r => r.Value.Substring(23)));
            Assert.Equal("页数:2", Find<Label>(dialog, "pageCountLabel").Text);

            regex.Text = "item/(\\d)";
            // Saving without a recrawl stores the edited regex but keeps the four results. Saving
            // with a recrawl replaces them with the capture groups, 1 and 2.
            Find<Button>(dialog, "saveWithoutRecrawlButton").PerformClick();
            Assert.Equal("item/(\\d)", dialog.JobWebPost.Regex);
            Assert.Equal(4, results.Items.Count);
            Find<Button>(dialog, "saveAndRecrawlButton").PerformClick();
            Assert.Equal(new[] { "1", "2" }, results.Items.Cast<KeyValuePair<string, string>>().Select(r => r.Value));

            Find<Button>(dialog, "customDataButton").PerformClick();
            // Custom data appends the form field pair after the two results.
            Assert.Equal(new KeyValuePair<string, string>("subject", "标题"), results.Items[2]);
            regex.Text = "";
            Find<Button>(dialog, "ruleSettingsButton").PerformClick();
            // With the regex box empty, rule settings builds a pattern from the field name that
            // captures the value attribute of the named input.
            Assert.Equal("name=\"subject\"[^>]*value=\"([^\"]*)\"", regex.Text);
            dialog.Close();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too; Single throws when the name matches no control or more
            // than one.
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
