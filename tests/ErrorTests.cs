using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Speeding.Util;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The handlers Program.Main installs for errors nobody caught: on the UI thread and elsewhere.
    /// </summary>
    [Collection("Program")]
    public class ErrorTests
    {
        [DllImport("User32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("User32.dll", CharSet = CharSet.Ansi)]
        private static extern int GetWindowTextA(IntPtr hWnd, StringBuilder text, int max);

        /// <summary>
        /// Calls the handler and closes the window it shows; the title of that window.
        /// </summary>
        private static string Shown(string handler, object args)
        {
            Type program = typeof(Shell.MainForm).Assembly.GetType("App.Dialogs.Program");
            return Shown(() => program.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { null, args }));
        }

        /// <summary>
        /// Runs the call and closes the window it shows; the title of that window.
        /// </summary>
        internal static string Shown(Action call)
        {
            string title = null;
            Thread closer = new Thread(() =>
            {
                for (int i = 0; i < 300 && title == null; i++)
                {
                    Thread.Sleep(100);
                    IntPtr hWnd = WinMessageUtil.GetMainWindow(Process.GetCurrentProcess());
                    if (hWnd != IntPtr.Zero)
                    {
                        StringBuilder text = new StringBuilder(64);
                        GetWindowTextA(hWnd, text, 64);
                        title = text.ToString();
                        SendMessage(hWnd, 0x0010, IntPtr.Zero, IntPtr.Zero);
                    }
                }
            });
            closer.Start();
            call();
            closer.Join();
            return title;
        }

        [Fact]
        public void UncaughtErrors_AreShown()
        {
            Exception error = new InvalidOperationException("boom");

            Assert.Equal("错误", Shown("OnThreadException", new ThreadExceptionEventArgs(error)));
            Assert.Equal("错误", Shown("OnUnhandledException", new UnhandledExceptionEventArgs(error, false)));
        }
    }
}
