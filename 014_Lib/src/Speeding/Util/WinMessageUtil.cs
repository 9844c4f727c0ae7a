using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Speeding.Util
{
    /// <summary>
    /// Messages between instances of the program, through their main windows.
    /// </summary>
    public static class WinMessageUtil
    {
        /// <summary>
        /// Message n sent by SendMessage arrives at the window as WM_USER + n.
        /// </summary>
        public const int WM_USER = 0x0400;

        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("User32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc callback, IntPtr lParam);

        [DllImport("User32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        [DllImport("User32.dll")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("User32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "GlobalAddAtomW")]
        private static extern ushort GlobalAddAtom(string text);

        /// <summary>
        /// Sends message WM_USER + msg to the main window of every other process named processName.
        /// data, when given, travels in lParam as a global atom.
        /// </summary>
        public static void SendMessage(string processName, int msg, string data)
        {
            int self = Process.GetCurrentProcess().Id;
            foreach (Process process in Process.GetProcessesByName(processName))
            {
                if (process.Id == self)
                {
                    continue;
                }
                IntPtr hWnd = GetMainWindow(process);
                if (hWnd != IntPtr.Zero)
                {
                    IntPtr lParam = data == null ? IntPtr.Zero : (IntPtr)GlobalAddAtom(data);
                    SendMessage(hWnd, WM_USER + msg, IntPtr.Zero, lParam);
                }
            }
        }

        /// <summary>
        /// The process's first visible top-level window, or zero when it shows none.
        /// </summary>
        public static IntPtr GetMainWindow(Process process)
        {
            IntPtr found = process.MainWindowHandle;
            if (found != IntPtr.Zero)
            {
                return found;
            }
            EnumWindows(delegate (IntPtr hWnd, IntPtr lParam)
            {
                uint processId;
                GetWindowThreadProcessId(hWnd, out processId);
                if (processId == process.Id && IsWindowVisible(hWnd))
                {
                    found = hWnd;
                    return false;
                }
                return true;
            }, IntPtr.Zero);
            return found;
        }
    }
}
