/*
 * Checks what App.exe does to its program folder at start, from outside the process, through files
 * and native window calls. Each test prepares a fresh folder and starts the program. It then waits
 * for the first window and compares the folder's files with expectations, and closes the window
 * with WM_CLOSE when it needs an exit code. Disposing the folder kills anything left running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Program.Main run as the program: each test starts App.exe in its own copy of the program
    /// folder. They share one collection, since a running App.exe is taken for a first instance.
    /// </summary>
    [Collection("Program")]
    public class StartTests
    {
        [DllImport("User32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("User32.dll", CharSet = CharSet.Ansi)]
        private static extern int GetWindowTextA(IntPtr hWnd, System.Text.StringBuilder text, int max);

        private const int WM_CLOSE = 0x0010;

        /// <summary>
        /// Reads at most 256 characters of the window title into a buffer of that size.
        /// </summary>
        private static string Title(IntPtr hWnd)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder(256);
            GetWindowTextA(hWnd, text, 256);
            return text.ToString();
        }

        private static string DatabaseType(ProgramFolder folder)
        {
            XmlDocument document = new XmlDocument();
            document.Load(folder.Path("Extensions/CalleTec/Database.xml"));
            XmlNode node = document.DocumentElement.SelectSingleNode("DatabaseType");
            // Returns null when the file has no DatabaseType element, which the second start test
            // expects to stay so.
            return node == null ? null : node.InnerText;
        }

        private static void FillDllCache(ProgramFolder folder, int count)
        {
            Directory.CreateDirectory(folder.Path("System/DllCache"));
            for (int i = 0; i < count; i++)
            {
                // Files 0.dll to (count-1).dll, each with dummy content, so the cache holds
                // exactly count entries.
                File.WriteAllText(folder.Path("System/DllCache/" + i + ".dll"), "x");
            }
        }

        [Fact]
        public void Start_PreparesTheProgramFolderAndShowsTheMainWindow()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                Directory.CreateDirectory(folder.Path("Data"));
                // An empty live config, expected to be replaced by the copy under Configuration.
                File.WriteAllText(folder.Path("Data/config.db3"), "");
                File.WriteAllText(folder.Path("Extensions/CalleTec/Database.xml"), "<Database><DatabaseType>MySql</DatabaseType></Database>");
                // 101 cache files, one more than the next test keeps, so this start is expected to
                // clear the cache down to one file.
                FillDllCache(folder, 101);

                Process app = folder.Start();
                IntPtr window = ProgramFolder.WaitForWindow(app);

                Assert.StartsWith("采集器 ", Title(window));
                Assert.Equal(File.ReadAllBytes(folder.Path("Configuration/config.db3")), File.ReadAllBytes(folder.Path("Data/config.db3")));
                // Expected text is the version number without dots, a bar, then the build name;
                // e.g. version 1.2.3 would give "123|" plus the name.
                Assert.Equal(Shell.ProductInfo.VersionNumber.Replace(".", "") + "|" + Shell.ProductInfo.BuildName, File.ReadAllText(folder.Path("Configuration/PlatformVersion.txt")));
                Assert.Equal("Access", DatabaseType(folder));
                // The only file left in the cache is named by the MD5 of CalleTec.dll.
                Assert.Equal(Lv.Crypt.MD5File(folder.Path("Extensions/CalleTec/CalleTec.dll")) + ".dll", Path.GetFileName(Assert.Single(Directory.GetFiles(folder.Path("System/DllCache")))));
                SendMessage(window, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                Assert.True(app.WaitForExit(60000));
                Assert.Equal(0, app.ExitCode);
            }
        }

        [Fact]
        public void Start_KeepsALiveConfigAndACacheOfAHundredFiles()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                Directory.CreateDirectory(folder.Path("Data"));
                // A non-empty live config, expected to survive the start unchanged apart from what
                // App.exe itself adds.
                File.Copy(folder.Path("Configuration/config.db3"), folder.Path("Data/config.db3"));
                // Pooling is off so disposing the connection releases the database file before
                // App.exe opens it.
                using (Microsoft.Data.Sqlite.SqliteConnection live = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + folder.Path("Data/config.db3") + ";Pooling=False"))
                {
                    live.Open();
                    new Microsoft.Data.Sqlite.SqliteCommand("insert into Cron (CronName) values ('live')", live).ExecuteNonQuery();
                }
                // Without a DatabaseType element the file is expected to be left without one,
                // unlike the MySql case above.
                File.WriteAllText(folder.Path("Extensions/CalleTec/Database.xml"), "<Database><Other>MySql</Other></Database>");
                FillDllCache(folder, 100);

                Process app = folder.Start();

                Assert.StartsWith("采集器 ", Title(ProgramFolder.WaitForWindow(app)));
                Assert.Contains("live", File.ReadAllText(folder.Path("Data/config.db3")));
                Assert.Null(DatabaseType(folder));
                // The 100 existing files are kept and one more is added, giving 101.
                Assert.Equal(101, Directory.GetFiles(folder.Path("System/DllCache")).Length);
                Assert.True(File.Exists(folder.Path("System/DllCache/99.dll")));
            }
        }

        [Fact]
        public void SecondStart_HandsOverToTheRunningInstanceAndExits()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                Process first = folder.Start();
                Assert.StartsWith("采集器 ", Title(ProgramFolder.WaitForWindow(first)));
                // Deleting this file after the first start shows whether the second start prepares
                // the folder again before it exits.
                File.Delete(folder.Path("Configuration/PlatformVersion.txt"));

                Process second = folder.Start();

                Assert.True(second.WaitForExit(60000));
                Assert.Equal(0, second.ExitCode);
                Assert.True(File.Exists(folder.Path("Configuration/PlatformVersion.txt")));
                Assert.False(first.HasExited);
            }
        }

        [Fact]
        public void Start_StopsAtAMissingRequiredFile()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                // Removing one required library makes the start stop with a message box instead of
                // the main window.
                File.Delete(folder.Path("System/zxing.dll"));

                Process app = folder.Start();
                IntPtr messageBox = ProgramFolder.WaitForWindow(app);
                Assert.Equal("缺少文件", Title(messageBox));
                SendMessage(messageBox, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);

                Assert.True(app.WaitForExit(60000));
                // Closing that message box ends the process with a non-zero exit code.
                Assert.NotEqual(0, app.ExitCode);
            }
        }
    }
}
