/*
 * Gives each start test its own temporary copy of the build output, found by walking up from the
 * test binaries to the folder holding App.csproj. Tests start App.exe there through mono and may
 * wait for its first window. Every process started is recorded, so that Dispose can end any still
 * running before it deletes the copy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Speeding.Util;

namespace Tests
{
    /// <summary>
    /// A fresh copy of the program folder (build/) that a test starts App.exe in, under Mono.
    /// </summary>
    sealed class ProgramFolder : IDisposable
    {
        /// <summary>
        /// A new GUID per instance, so parallel or leftover copies never share a folder.
        /// </summary>
        public readonly string Root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "app-" + Guid.NewGuid().ToString("N"));
        private readonly List<Process> started = new List<Process>();

        public ProgramFolder()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs one directory at a time; TrimEnd drops a trailing slash so GetDirectoryName
            // returns the parent rather than the same path.
            while (!File.Exists(System.IO.Path.Combine(dir, "App.csproj")))
            {
                dir = System.IO.Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            Copy(System.IO.Path.Combine(dir, "build"), Root);
            // The copy starts without a Data folder, so each test decides whether App.exe finds
            // one.
            if (Directory.Exists(Path("Data")))
            {
                Directory.Delete(Path("Data"), true);
            }
        }

        /// <summary>
        /// Recursive copy of files and then subfolders; File.Copy without overwrite expects a fresh
        /// target.
        /// </summary>
        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, System.IO.Path.Combine(to, System.IO.Path.GetFileName(file)));
            }
            foreach (string sub in Directory.GetDirectories(from))
            {
                Copy(sub, System.IO.Path.Combine(to, System.IO.Path.GetFileName(sub)));
            }
        }

        public string Path(string relative)
        {
            return System.IO.Path.Combine(Root, relative);
        }

        public Process Start()
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "App.exe");
            info.WorkingDirectory = Root;
            info.UseShellExecute = false;
            // MONO_IOMAP=all lets Mono resolve paths whose case or separators differ from the
            // files on disk.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process process = Process.Start(info);
            started.Add(process);
            return process;
        }

        /// <summary>
        /// The first window the process shows, or zero when it exits or shows none in time.
        /// </summary>
        public static IntPtr WaitForWindow(Process process)
        {
            // Polls every 100 ms for up to 300 tries, about 30 seconds, stopping early if the
            // process exits.
            for (int i = 0; i < 300 && !process.HasExited; i++)
            {
                IntPtr hWnd = WinMessageUtil.GetMainWindow(process);
                if (hWnd != IntPtr.Zero)
                {
                    return hWnd;
                }
                Thread.Sleep(100);
            }
            return IntPtr.Zero;
        }

        public void Dispose()
        {
            foreach (Process process in started)
            {
                // Killed processes are waited on so App.exe no longer runs in the folder when it
                // is deleted.
                if (!process.HasExited)
                {
                    process.Kill();
                    process.WaitForExit();
                }
            }
            Directory.Delete(Root, true);
        }
    }
}
