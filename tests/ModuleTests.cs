/*
 * Covers the posting-module (.wpm) and import-module (.dbm) packages: packing and unpacking them,
 * reading their older encrypted single-file form, parsing captured post bodies, and running an
 * import into MariaDB or through a plug-in. Packages are written by PackModule or ExportModule and
 * read back by a second instance from the same file. Read plainly, they give labels in their
 * stored form; read with true, they keep the form shown to the user. The last tests bind
 * context-help buttons and check first-run settings, and ImportPlugin is the IDatabase a packaged
 * module carries, reporting what it was given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppConfig;
using CloudModels;
using DorvaVik.Api;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Posting modules (.wpm), import modules (.dbm), an import into MariaDB (APP_TEST_MYSQL, set
    /// by tests/run.sh) and through an import plug-in, context help and first-run settings.
    /// </summary>
    public class ModuleTests : ConfigDatabase
    {
        /// <summary>
        /// Key passed to Lv.Crypt.EncryptString to write old-format module files.
        /// </summary>
        private const string Key = "CZK\u001F*\u0013TN";

        [Fact]
        public void PostModule_PackThenExtractGivesBackWhatWasPacked()
        {
            PostModule module = new PostModule();
            module.CmsName = "Discuz";
            module.PostUrl = "http://bbs.example.com/post.php";
            // Label in the shown form; extracting without true turns it into [Label:标题].
            module.PostData.Add(new KeyValuePair<string, string>("subject", "[标签:标题]"));
            module.UseWangPan = true;
            // The second argument comes back as the account's AccessToken after extraction.
            module.WangPanAccounts.Add(new CloudAccount("YunFile", "user1", "", "", "", ""));
            // The plug-in is packed from the software folder and deleted afterwards, so finding it
            // again shows that extraction restored it from the package.
            File.WriteAllBytes(Paths.SoftwareDir + "post.dll", new byte[] { 1, 2, 3 });
            module.PluginFile = "post.dll";
            string file = Paths.ScriptDir + "pack.wpm";

            Assert.True(module.PackModule(file));
            File.Delete(Paths.SoftwareDir + "post.dll");
            PostModule stored = new PostModule(file);
            PostModule shown = new PostModule(file);

            // ExtractModule() gives stored labels, ExtractModule(true) keeps the shown ones, and
            // LastError explains a failure.
            Assert.True(stored.ExtractModule(), stored.LastError);
            Assert.True(shown.ExtractModule(true), shown.LastError);
            Assert.Equal("Discuz", stored.CmsName);
            Assert.Equal("[Label:标题]", stored.PostData.Single().Value);
            Assert.Equal("[标签:标题]", shown.PostData.Single().Value);
            Assert.Contains("[Label:标题]", stored.Labels);
            Assert.Equal("user1", stored.WangPanAccounts.Single().AccessToken);
            Assert.Equal("post.dll", stored.PluginFile);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Paths.SoftwareDir + "post.dll"));
        }

        [Fact]
        public void PostModule_ReadsTheOldSingleFileFormat()
        {
            string file = Paths.ScriptDir + "old.wpm";
            // The old format is one encrypted tag string holding the module name, login and post
            // URLs and data, and error texts.
            File.WriteAllText(file, Lv.Crypt.EncryptString("<ModuleName>OldCms</ModuleName><LoginUrl>http://x/login</LoginUrl><LoginData>user=me&pass=a=b</LoginData>"
                + "<PostUrl>http://x/post</PostUrl><PostData>title=[标签:标题]&body=[分类预留值1]</PostData><ErrInfo>错误\r\n失败</ErrInfo>", Key));
            PostModule module = new PostModule(file);

            Assert.True(module.ReadModuleFile());
            Assert.Equal("OldCms", module.CmsName);
            // Login and post data split on & and then at the first =, so pass=a=b keeps a=b.
            // 分类预留值1 reads back as 全局变量, and ErrInfo splits on line breaks.
            Assert.Equal("a=b", module.LoginPost["pass"]);
            Assert.Equal(new[] { "title", "body" }, module.PostData.Select(p => p.Key));
            Assert.Equal("[全局变量]", module.PostData[1].Value);
            Assert.Equal(new[] { "错误", "失败" }, module.PostErrInfos);
            // A missing file fails extraction.
            Assert.False(new PostModule(Paths.ScriptDir + "none.wpm").ExtractModule());
        }

        [Fact]
        public void PostModule_ParsesCapturedMultipartAndFormBodies()
        {
            PostModule multipart = new PostModule();
            // The subject part becomes post data. The part with a filename goes to UploadDic,
            // keyed by its filename label, with the field name and 0.
            multipart.ParsePostData("Content-Type: multipart/form-data; boundary=---------------------------7d9\r\n\r\n"
                + "-----------------------------7d9\r\nContent-Disposition: form-data; name=\"subject\"\r\n\r\n[标签:标题]\r\n"
                + "-----------------------------7d9\r\nContent-Disposition: form-data; name=\"attach\"; filename=\"[标签:附件]\"\r\nContent-Type: application/octet-stream\r\n\r\n\r\n"
                + "-----------------------------7d9--\r\n");
            PostModule form = new PostModule();
            // The form body splits on & and at the first =; c, which has no =, is dropped.
            form.ParsePostData("a=1&b=x=y&c");

            Assert.Equal(new KeyValuePair<string, string>("subject", "[标签:标题]"), multipart.PostData.Single());
            Assert.Equal(new KeyValuePair<string, int>("attach", 0), multipart.UploadDic["[标签:附件]"]);
            Assert.Equal(new[] { new KeyValuePair<string, string>("a", "1"), new KeyValuePair<string, string>("b", "x=y") }, form.PostData);
        }

        /// <summary>
        /// Builds a MySQL package of the given SQL whose table list comes from its own statements.
        /// </summary>
        private static DatabaseModulePackage ImportModule(string sql)
        {
            DatabaseModulePackage package = new DatabaseModulePackage();
            package.Sql = sql;
            package.Description = "articles";
            package.DatabaseType = DatabaseType.MySql;
            package.Tables = package.ExtractTableNames(sql);
            return package;
        }

        [Fact]
        public void DatabaseModule_ExportThenImportRoundTrips()
        {
            string file = Paths.ModDir + "round.dbm";
            // Two statements; the second links to the id of the first insert through
            // [文章编号:article].
            Assert.True(ImportModule("insert into [Prefix]article(title) values('[标签:标题]')\ninsert into [Prefix]comment(aid) values([文章编号:article])").ExportModule(file));

            DatabaseModulePackage stored = new DatabaseModulePackage(file);
            DatabaseModulePackage shown = new DatabaseModulePackage(file);
            Assert.True(stored.ImportModule(), stored.LastError);
            Assert.True(shown.ImportModule(true), shown.LastError);

            // A plain import turns [标签:标题] into [db:标题] and leaves [文章编号:article] unchanged, while
            // importing with true keeps 标签. Tables list article then comment, in statement order.
            Assert.Equal("insert into [Prefix]article(title) values('[db:标题]')\ninsert into [Prefix]comment(aid) values([文章编号:article])", stored.Sql);
            Assert.StartsWith("insert into [Prefix]article(title) values('[标签:标题]')", shown.Sql);
            Assert.Equal(new[] { "article", "comment" }, stored.Tables);
            Assert.Equal(DatabaseType.MySql, stored.DatabaseType);
            Assert.Contains("[db:标题]", stored.Labels);
        }

        [Fact]
        public void DatabaseModule_ReadsTheOldFormatAndItsTableNames()
        {
            string file = Paths.ModDir + "old.ls";
            // Old format: the prefix appears bare as 数据表前缀 or bracketed as [数据表前缀], and the file
            // is encrypted with Key.
            File.WriteAllText(file, Lv.Crypt.EncryptString("<Sql>insert into 数据表前缀article(title) values('[标签:标题]')\nupdate `[数据表前缀]stat` set n=n+1\n</Sql><Description>old</Description><DatabaseType>1</DatabaseType>", Key));
            DatabaseModulePackage package = new DatabaseModulePackage(file);

            Assert.True(package.ParseModuleFile());
            // Parsing brackets the bare prefix and puts a space before it, and table names are
            // found after either prefix form.
            Assert.Contains(" [数据表前缀]article", package.Sql);
            Assert.Equal(new[] { "article", "stat" }, package.Tables);
            // ExtractTableNames takes one name from each line that has one, either after [Prefix]
            // or inside backticks, and skips lines with none.
            Assert.Equal(new[] { "user", "t_log" }, package.ExtractTableNames("select * from [Prefix]user where id=1\nno table here\ninsert into `t_log` (a) values(1)"));
            Assert.False(new DatabaseModulePackage(Paths.ModDir + "none.dbm").ImportModule());

            // A zip whose module.xml has root r with only an Sql element fails to import.
            string broken = Paths.ModDir + "broken.dbm";
            Lv.ZipStorer zip = Lv.ZipStorer.Create(broken, "");
            zip.AddStream(Lv.ZipStorer.Compression.Deflate, "module.xml", new MemoryStream(System.Text.Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><r><Sql>select 1</Sql></r>")), DateTime.Now, "");
            zip.Close();
            Assert.False(new DatabaseModulePackage(broken).ImportModule());
        }

        [Theory]
        [InlineData("article")]
        [InlineData("Story")]
        public void ImportData_InsertsARecordIntoMariaDBLinkingToTheEarlierInsert(string table)
        {
            string connection = Environment.GetEnvironmentVariable("APP_TEST_MYSQL");
            using (MySqlConnection db = new MySqlConnection(connection))
            {
                db.Open();
                // Tables are recreated on each run: t8_ plus the theory's name, and t8_comment.
                // The theory runs for a lower-case and a capitalised name.
                new MySqlCommand("drop table if exists t8_" + table + ", t8_comment; create table t8_" + table + "(id int auto_increment primary key, title varchar(100));"
                    + "create table t8_comment(id int auto_increment primary key, aid int, body varchar(100));", db).ExecuteNonQuery();
            }
            // Exported as mysql.dbm, the name target.DatabaseModule gives. Title and body fill
            // from the record, and the comment's aid comes from the earlier insert.
            Assert.True(ImportModule("insert into [Prefix]" + table + "(title) values('[db:标题]')\ninsert into [Prefix]comment(aid, body) values([文章编号:" + table + "], '[db:内容]')").ExportModule(Paths.ModDir + "mysql.dbm"));
            LorlaLor.Table.Database target = new LorlaLor.Table.Database();
            target.Type = "1";
            target.Prefix = "t8_";
            target.LinkStr = connection;
            target.DatabaseModule = "mysql";
            LorlaLor.Module.Database import = new LorlaLor.Module.Database(target);

            Assert.True(import.PrepareModule(), import.LastMessage);
            // A title with a quote must be stored as given; the join then shows that aid holds the
            // id of the inserted row.
            Assert.True(import.ImportData(new Dictionary<string, string> { { "标题", "it's" }, { "内容", "body" } }), import.LastMessage);
            using (MySqlConnection db = new MySqlConnection(connection))
            {
                db.Open();
                using (MySqlDataReader row = new MySqlCommand("select a.title, c.body from t8_comment c join t8_" + table + " a on c.aid = a.id", db).ExecuteReader())
                {
                    Assert.True(row.Read());
                    Assert.Equal("it's", row.GetString(0));
                    Assert.Equal("body", row.GetString(1));
                }
            }
        }

        [Fact]
        public void ImportData_HandsTheRecordToTheModulesPlugin()
        {
            // The test assembly serves as the plug-in library. Its copy is packed into the module
            // and then deleted, and PrepareModule must put it back.
            File.Copy(typeof(ImportPlugin).Assembly.Location, Paths.PersonAppPath + "importplugin.dll", true);
            DatabaseModulePackage package = ImportModule("insert into [Prefix]article(title) values('[db:标题]')");
            package.PluginFile = "importplugin.dll";
            Assert.True(package.ExportModule(Paths.ModDir + "plugin.dbm"));
            File.Delete(Paths.PersonAppPath + "importplugin.dll");
            LorlaLor.Table.Database target = new LorlaLor.Table.Database();
            target.Type = "1";
            target.Prefix = "p_";
            target.LinkStr = "Server=127.0.0.1;Database=none";
            target.DatabaseModule = "plugin";
            LorlaLor.Module.Database import = new LorlaLor.Module.Database(target);

            Assert.True(import.PrepareModule(), import.LastMessage);
            Assert.True(File.Exists(Paths.PersonAppPath + "importplugin.dll"));
            Assert.True(import.ImportData(new Dictionary<string, string> { { "标题", "t" } }), import.LastMessage);
            // LastMessage carries the plug-in's errStr: the prefix, the module SQL as stored, and
            // the record's 标题, joined by |.
            Assert.Equal("p_|insert into [Prefix]article(title) values('[db:标题]')|t", import.LastMessage);
        }

        [Fact]
        public void HelpBinder_BindsHelpButtonsToTheirEntries()
        {
            // Three entries: job, an empty url, and job again.
            File.WriteAllText(Paths.BasePath + "HelpView.xml", "<HelpView><h url=\"job\">任务帮助</h><h url=\"\">none</h><h url=\"job\">again</h></HelpView>");
            Form form = new Form();
            Panel panel = new Panel();
            Lv.UI.Help help = new Lv.UI.Help();
            help.Tag = "job";
            panel.Controls.Add(help);
            form.Controls.Add(panel);
            form.Show();

            // Binding reaches a help button nested in a panel. Clicking it opens a HelpView titled
            // 动态帮助 with the button's tag on its status label.
            HelpBinder.AttachHelpHandlers(form);
            help.PerformClick();

            Lv.UI.HelpView view = Application.OpenForms.OfType<Lv.UI.HelpView>().Single();
            Assert.Equal("动态帮助", view.Text);
            Assert.Equal("job", view.tsslStatus.Tag);
            // Only one entry is kept: the empty url is skipped, and the second job does not
            // replace the first.
            Assert.Single(HelpBinder.HelpEntries);
            Assert.Equal("任务帮助", HelpBinder.HelpEntries["job"].Text);
            view.Close();
            form.Close();

            Lv.UI.Help untagged = new Lv.UI.Help();
            Panel other = new Panel();
            other.Controls.Add(untagged);
            // A help button with no tag makes binding show a window titled 需修复, which Shown
            // closes; clicking that button afterwards opens no help view.
            Assert.Equal("需修复", ErrorTests.Shown(() => HelpBinder.AttachHelpHandlers(other)));
            untagged.PerformClick();
            Assert.Empty(Application.OpenForms.OfType<Lv.UI.HelpView>());
        }

        [Fact]
        public void Settings_AreSavedOnTheFirstRunAndKeepTheirValue()
        {
            // With no First.xml it is a first run, and Apply(true) writes the file.
            File.Delete(Paths.BasePath + "First.xml");
            Assert.True(XmlSettings.IsFirstRun);

            AppState.Configurator.Apply(true);
            Assert.False(XmlSettings.IsFirstRun);
            XmlSettings.Instance.IsMinsizeByClose = true;
            XmlSettings.Instance.SaveSettings();

            System.Xml.XmlDocument saved = new System.Xml.XmlDocument();
            saved.Load(Paths.BasePath + "First.xml");
            // True is saved as an attribute, while false leaves the attribute out of the file.
            Assert.True(saved.DocumentElement.HasAttribute("IsMinsizeByClose"));

            XmlSettings.Instance.IsMinsizeByClose = false;
            XmlSettings.Instance.SaveSettings();
            saved.Load(Paths.BasePath + "First.xml");
            Assert.False(saved.DocumentElement.HasAttribute("IsMinsizeByClose"));
        }
    }

    /// <summary>
    /// An import plug-in as a module brings one: it answers with what it was handed.
    /// </summary>
    public class ImportPlugin : IDatabase
    {
        /// <summary>
        /// The importer sets these before Import, and the test reads the prefix and module data
        /// back.
        /// </summary>
        public string ConnectStr { get; set; }
        public string DatabasePrefix { get; set; }
        public DatabaseType DatabaseType { get; set; }
        public string ModuleData { get; set; }

        /// <summary>
        /// Reports through errStr instead of importing; dic must hold 标题 or the lookup throws.
        /// </summary>
        public bool Import(Dictionary<string, string> dic, ref string errStr)
        {
            errStr = DatabasePrefix + "|" + ModuleData + "|" + dic["标题"];
            return true;
        }
    }
}
