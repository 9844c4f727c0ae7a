using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Speeding.Util;

namespace App.Dialogs
{
    static partial class Program
    {
        /// <summary>
        /// Another running process of this program, or null when there is none.
        /// </summary>
        private static Process FindRunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            List<Process> processes = new List<Process>(Process.GetProcessesByName(current.ProcessName));
            // Under Mono another instance is named after the runtime; its command line names the
            // program.
            if (Type.GetType("Mono.Runtime") != null)
            {
                string program = Path.GetFileName(Application.ExecutablePath);
                foreach (Process process in Process.GetProcesses())
                {
                    if (!process.ProcessName.StartsWith("mono"))
                    {
                        continue;
                    }
                    string[] arguments = File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0');
                    if (Array.Exists(arguments, a => Path.GetFileName(a) == program))
                    {
                        processes.Add(process);
                    }
                }
            }
            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    return process;
                }
            }
            return null;
        }

        /// <summary>
        /// Restores the instance's main window and brings it to the foreground.
        /// </summary>
        private static void ActivateInstance(Process instance)
        {
            IntPtr hWnd = WinMessageUtil.GetMainWindow(instance);
            ShowWindowAsync(hWnd, SW_SHOWNORMAL);
            SetForegroundWindow(hWnd);
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ShowError(e.Exception);
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ShowError(e.ExceptionObject as Exception);
        }

        /// <summary>
        /// Shows the error with its stack trace, as Main's own catch does.
        /// </summary>
        private static void ShowError(Exception ex)
        {
            MessageBox.Show("出错" + ex.Message + "\r\n" + ex.StackTrace, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
