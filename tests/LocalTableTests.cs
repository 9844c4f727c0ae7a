/*
 * Exercises the crawler queue, posting profiles and target-database rows of config.db3, each
 * through insert, load or list, update and delete. The base class restores the config database
 * before every test, so each test starts from the same tables, and ids returned by an insert are
 * fed to the calls after it. Several calls return null on success and a message or count
 * otherwise, and names holding a quote round-trip through the SQL.
 */
using System.Collections.Generic;
using System.IO;
using AppConfig;
using AppManagement;
using CloudModels;
using LorlaLor;
using LorlaLor.Table;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The local tables of config.db3: crawler queue (Cron), posting profiles (WebPost) and target
    /// databases (database).
    /// </summary>
    public class LocalTableTests : ConfigDatabase
    {
        [Fact]
        public void Cron_InsertListEnableRenameDelete()
        {
            // The 1 passed in makes the new row enabled, and the list pairs its id as text with
            // the name.
            int id = CronRepository.InsertCron("news", "1");

            Assert.True(id > 0);
            Assert.Equal(new[] { new KeyValuePair<string, string>(id.ToString(), "news") }, CronRepository.GetCronList());
            Assert.True(CronRepository.GetCronEnabledMap()["news"]);
            // Returns null on success, as RenameCron does.
            Assert.Null(CronRepository.SetCronEnabled("news", false));
            Assert.False(CronRepository.GetCronEnabledMap()["news"]);
            Assert.Null(CronRepository.RenameCron(id.ToString(), "it's news"));
            Assert.Equal("it's news", CronRepository.GetCronList()[0].Value);
            // DeleteCron goes by name and returns the number of rows removed.
            Assert.Equal(1, CronRepository.DeleteCron("it's news"));
            Assert.Empty(CronRepository.GetCronList());
        }

        [Fact]
        public void Cron_RenameWithAnIdThatIsNoNumberChangesNoRow()
        {
            CronRepository.InsertCron("news", "1");

            // x is not a number, so no row matches and the name stays.
            CronRepository.RenameCron("x", "other");

            Assert.Equal("news", CronRepository.GetCronList()[0].Value);
        }

        private static WebPost NewProfile(string module)
        {
            WebPost post = new WebPost();
            post.WebPostName = "forum";
            post.Cookies = "a=1";
            post.Encoding = "utf-8";
            post.Fid = "2";
            post.ForumName = "board";
            post.ModuleName = module;
            post.Password = "pw";
            post.SiteUrl = "http://bbs.example.com/";
            post.UserAgent = "agent";
            post.UserName = "me";
            // No proxy type is set here, yet the loaded profile reports Socks.
            post.ProxyServer = "127.0.0.1";
            return post;
        }

        [Fact]
        public void WebPost_InsertUpdateLoadWithItsModuleDelete()
        {
            PostModule module = new PostModule();
            module.CmsName = "Discuz";
            // Packs the module file named by the profile's module name; Load needs that file and
            // fills PostFile from it.
            Assert.True(module.PackModule(Paths.ScriptDir + "discuz.wpm"));
            WebPost post = NewProfile("discuz");

            Assert.True(post.InsertPost(), post.ErrorMessage);
            post.WebPostName = "renamed";
            Assert.True(post.Update(), post.ErrorMessage);
            WebPost loaded = new WebPost(post.WebPostId);
            Assert.True(loaded.Load(), loaded.ErrorMessage);

            Assert.Equal("renamed", loaded.WebPostName);
            Assert.Equal("board", loaded.ForumName);
            Assert.Equal(EProxyType.Socks, loaded.ProxyType);
            Assert.Equal("Discuz", loaded.PostFile.CmsName);
            Lv.KeyedList list = new Lv.KeyedList();
            // FillPostList keys profile names by id. DeletePost returns null on success, after
            // which Load fails.
            Assert.True(WebPost.FillPostList(list));
            Assert.Equal("renamed", list[post.WebPostId]);
            Assert.Null(WebPost.DeletePost(post.WebPostId));
            Assert.False(new WebPost(post.WebPostId).Load());
        }

        [Fact]
        public void WebPost_FailsWithoutItsModuleOrOnABadIdList()
        {
            // No missing.wpm exists, so the insert works but Load fails with 没有找到发布模块文件.
            WebPost post = NewProfile("missing");
            Assert.True(post.InsertPost());

            WebPost loaded = new WebPost(post.WebPostId);
            Assert.False(loaded.Load());
            Assert.Equal("没有找到发布模块文件", loaded.ErrorMessage);
            // A list with a non-numeric id gets the invalid id list message, and id 99 gets a
            // message beginning with the SQL.
            Assert.Equal("delete failed,invalid id list", WebPost.DeletePost(post.WebPostId + ",x"));
            Assert.StartsWith("delete failed,sql is", WebPost.DeletePost("99"));
        }

        [Fact]
        public void Database_InsertLoadUpdateListDelete()
        {
            Database target = new Database();
            target.Name = "site";
            target.Type = "1";
            target.Prefix = "t_";
            target.LinkStr = "Server=db;";
            target.DatabaseModule = "dz";

            // Insert fills target.Id, which Load, the name list and Delete then use; LastError
            // explains a failure.
            Assert.True(target.Insert(), target.LastError);
            target.Name = "site's db";
            Assert.True(target.Update());
            Database loaded = new Database(target.Id);
            Assert.True(loaded.Load());
            Assert.Equal("site's db", loaded.Name);
            Assert.Equal("dz", loaded.DatabaseModule);
            Lv.KeyedList list = new Lv.KeyedList();
            Assert.True(Database.FillNameList(list));
            Assert.Equal("site's db", list[target.Id]);
            Assert.Null(Database.Delete(target.Id));
            Assert.False(new Database(target.Id).Load());
            // Deleting a row that is already gone returns 0 instead of null.
            Assert.Equal("0", Database.Delete(target.Id));
        }
    }
}
