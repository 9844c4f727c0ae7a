/*
 * Runs one job-database contract against SQLite and MySQL through the Kinds theory data, plus
 * checks specific to SQLite pasting, the MongoDB flavour and MySQL column changes. Open builds the
 * database for a kind, drops whatever a job with that id left behind, and creates its tables. Job
 * supplies the two content fields 标题 and 内容, and Add stores one record with both plus a PageUrl,
 * returning its new id. Most assertions trace ids through add, mark, update and delete, so their
 * order within a test matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Configuration;
using DataStore;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The job-database contract on SQLite (a file of its own) and MySQL (MariaDB from
    /// APP_TEST_MYSQL, set by tests/run.sh); MongoDB over its stand-in.
    /// </summary>
    public class JobDatabaseTests
    {
        /// <summary>
        /// Each theory runs once per entry; the MySQL run reads its connection string from
        /// APP_TEST_MYSQL.
        /// </summary>
        public static IEnumerable<object[]> Kinds()
        {
            yield return new object[] { "sqlite" };
            yield return new object[] { "mysql" };
        }

        private static JobConfig Job(string id)
        {
            JobConfig job = new JobConfig();
            job.JobId = id;
            // The rule names become the content columns that records, updates and where clauses
            // use.
            job.ListLabel = new List<Super.Parse.Rule> { new Super.Parse.Rule { Name = "标题" }, new Super.Parse.Rule { Name = "内容" } };
            // The download test writes its file into this folder, and the file's row stores only
            // the bare name.
            job.BaseFileDir = Path.GetTempPath();
            return job;
        }

        private static JobDatabase Open(string kind, JobConfig job)
        {
            // SQLite gets a new file named by a GUID on every call, so runs never share data.
            // MySQL shares one server, so the DeletJobDataBase that follows clears tables from any
            // earlier run before CreateJobTable; a failed creation reports db.Error.
            JobDatabase db = kind == "sqlite"
                ? (JobDatabase)new SqliteJobDatabase(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db3"))
                : new MySqlJobDatabase(Environment.GetEnvironmentVariable("APP_TEST_MYSQL"), job);
            db.DeletJobDataBase();
            Assert.True(db.CreateJobTable(job), db.Error);
            return db;
        }

        private static string Add(JobDatabase db, string title)
        {
            // Returns the new record's id as a string, which the tests feed back into ID= where
            // clauses.
            return db.AddLoopRecordToJob(new Dictionary<string, string> { { "标题", title }, { "内容", "text of " + title }, { "PageUrl", "http://site/" + title } });
        }

        [Theory]
        [MemberData(nameof(Kinds))]
        public void PageUrls_AreAddedOnceEach(string kind)
        {
            JobDatabase db = Open(kind, Job("u1"));

            // The single, list and batch adds all fill the table that UrlRepeatInPageUrl checks.
            // Deleting by the Url clause takes site/3 out again and leaves site/2.
            Assert.True(db.CreatePageUrl("http://site/1"));
            Assert.True(db.UrlRepeatInPageUrl("http://site/1"));
            Assert.False(db.UrlRepeatInPageUrl("http://site/2"));
            Lv.KeyedList list = new Lv.KeyedList();
            // Each entry is keyed by URL with its MD5 as value, and QueueName is an extra column
            // value for every URL added.
            list.Add("http://site/1", JobTables.MD5("http://site/1"));
            list.Add("http://site/2", JobTables.MD5("http://site/2"));
            Assert.True(db.AddListUrls(list, new Dictionary<string, string> { { "QueueName", "q" } }));
            Assert.True(db.AddManyCreateUrl(new List<string> { "http://site/3" }, null));
            Assert.True(db.DeletePageUrl("Url='http://site/3'"));
            Assert.False(db.UrlRepeatInPageUrl("http://site/3"));
            Assert.True(db.UrlRepeatInPageUrl("http://site/2"));
        }

        [Theory]
        [MemberData(nameof(Kinds))]
        public void Records_AreAddedPagedPublishedUpdatedAndDeleted(string kind)
        {
            JobDatabase db = Open(kind, Job("r1"));
            List<string> ids = new List<string>();
            for (int i = 1; i <= 5; i++)
            {
                ids.Add(Add(db, "t" + i));
            }

            // Ids come back in insertion order. At two rows a page, page 2 holds t3 and t4, and
            // asking for page 9 returns t5, the only row of the third and last page.
            Assert.Equal(5, db.GetAllDataCount());
            Assert.Equal(ids, db.GetAllIdsWillDo("", false));
            DataTable second = db.MakeMultiPage(2, 3, 2, 3, "", "", "ID", false, "");
            Assert.Equal(new object[] { "t3", "t4" }, new[] { second.Rows[0]["标题"], second.Rows[1]["标题"] });
            Assert.Equal("t5", db.MakeMultiPage(2, 3, 9, 3, "", "", "ID", false, "").Rows[0]["标题"]);

            // Marking ids 0 and 1 makes two rows count under flag 1, and DeleteBoolRecord on 已发
            // removes exactly those two of the five listed. Ids 2, 3 and 4 remain.
            Assert.True(db.SignContentBool(ids[0] + "," + ids[1], false, ""));
            Assert.Equal(2, db.GetCountData(1));
            Assert.Equal(2, db.DeleteBoolRecord("已发", true, string.Join(",", ids)));
            // The value's quote is stored as written, so the where clause must double it to find
            // the row.
            Assert.Equal("1", db.UpdataJobRecord(ids[2], new Dictionary<string, string> { { "标题", "new's" } }));
            Assert.True(db.UpdataJobField("ID=" + ids[3], "内容", "changed"));
            Assert.Equal("changed", db.LoadDataByIds(ids[3], false).Rows[0]["内容"]);
            Assert.Equal(1, db.CountAllIdsWillDo("标题='new''s'", false));
            // Deleting by 标题 = t5 takes id 4, and deleting by ID takes id 2, which leaves id 3.
            // After SignContentBool with true on that id, the count is 0.
            Assert.Equal(1, db.DeleteJobField("", "标题", "t5"));
            Assert.Equal(1, db.DeleteRecordByIds("ID=" + ids[2]));
            Assert.True(db.SignContentBool(ids[3], true, ""));
            Assert.Equal(0, db.GetAllDataCount());
        }

        [Theory]
        [MemberData(nameof(Kinds))]
        public void DownloadedFiles_AreAddedListedAndDeleted(string kind)
        {
            JobDatabase db = Open(kind, Job("f1"));
            string file = Guid.NewGuid().ToString("N") + ".jpg";
            File.WriteAllText(Path.Combine(Path.GetTempPath(), file), "image");

            // Returns the new row's id, which is positive on success.
            int id = db.AddDownloadFile("key", "", "", "g", "", file, "1");
            Assert.True(id > 0);
            Assert.True(db.UpdateDownloadFile("ID=" + id, "OK"));
            Assert.Equal(1, db.GetDownLoadOKFilesCount(""));
            Assert.Equal(file, db.GetDownLoadFiles("GroupName='g'").Rows[0]["FilePath"]);
            // Deleting by id removes both the row and the file on disk.
            db.DeleteFilesByIds(id.ToString());
            Assert.Equal(0, db.GetDownLoadFiles("").Rows.Count);
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), file)));
        }

        [Fact]
        public void Sqlite_PastesRecordsIntoANewJobAndDeletesItsFile()
        {
            // The folder is the test's own because the pasted job's database is written next to
            // the old one as new.db3.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            SqliteJobDatabase db = new SqliteJobDatabase(Path.Combine(folder, "old.db3"));
            Assert.True(db.CreateJobTable(Job("old")));
            Add(db, "kept");
            // Clears IsNewRecord on kept, so of the two rows only pasted is still new.
            db.UpdataJobField("", "IsNewRecord", "0");
            Add(db, "pasted");

            // Pasting copies only the new row: the new database holds one record, pasted, under id
            // 1.
            Assert.True(db.PasteJob("[标题]", Job("new"), true), db.Error);
            SqliteJobDatabase pasted = new SqliteJobDatabase(Path.Combine(folder, "new.db3"));
            Assert.Equal("pasted", pasted.LoadDataByIds("1", false).Rows[0]["标题"]);
            Assert.Equal(1, pasted.GetAllDataCount());
            // Deleting the job database removes its file.
            Assert.True(db.DeletJobDataBase());
            Assert.False(File.Exists(Path.Combine(folder, "old.db3")));
        }

        [Fact]
        public void Mongo_WritesChangesThroughTheCollectionAndQueuesByTheFlag()
        {
            JobConfig job = Job("m1");
            MongoJobDatabase db = new MongoJobDatabase("Server=localhost", job);
            Assert.True(db.CreateJobTable(job));
            string first = Add(db, "t1");
            string second = Add(db, "t2");

            // Setting IsSelected on the second record makes it the only id returned when
            // GetAllIdsWillDo is asked for selected records.
            Assert.True(db.UpdataJobField("ID=" + second, "IsSelected", "1"));
            Assert.Equal(new List<string> { second }, db.GetAllIdsWillDo("", true));
            // Marking the first record counts it under flag 1, and a where clause on its updated
            // 标题 finds it again.
            Assert.True(db.SignContentBool(first, false, ""));
            Assert.Equal(1, db.GetCountData(1));
            Assert.Equal("1", db.UpdataJobRecord(first, new Dictionary<string, string> { { "标题", "new" } }));
            Assert.Equal(new List<string> { first }, db.GetAllIdsWillDo("标题='new'", false));
        }

        [Fact]
        public void MySql_AltersTheContentTableAndFailsOnAMissingColumn()
        {
            JobDatabase db = Open("mysql", Job("a1"));

            // Adds 作者 and drops 内容 from the content table. A record with 作者 is stored, one with 内容
            // fails with an empty id, and an update of 内容 fails with Error set.
            Assert.True(db.AlterJobTable(null, null, new List<string> { "作者" }, new List<string> { "内容" }));
            Assert.NotEqual("", db.AddLoopRecordToJob(new Dictionary<string, string> { { "作者", "me" } }));
            Assert.Equal("", db.AddLoopRecordToJob(new Dictionary<string, string> { { "内容", "gone" } }));
            Assert.False(db.UpdataJobField("", "内容", "x"));
            Assert.NotEmpty(db.Error);
        }
    }
}
