/*
 * Win32 interop for device-change notifications: message and flag constants, the
 * RegisterDeviceNotification import, and a sequential header class for marshaling.
 */
namespace App.Main
{
    using System;
    using System.Runtime.InteropServices;

    public class NativeMethods
    {
        public const int WmDeviceChange = 537;
        public const int FlagAllInterfaces = 32768;
        public const int FlagAllInterfacesAndHandle = 32772;
        public const int DeviceNotifyWindowHandle = 0;
        public const int DeviceNotifyServiceHandle = 1;
        public const int DeviceNotifyAllFlags = 5;

        public static Guid DeviceInterfaceGuid;

        /// <summary>
        /// Because SetLastError is set, Marshal.GetLastWin32Error gives the error code when the
        /// call returns IntPtr.Zero.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "RegisterDeviceNotification", SetLastError = true)]
        public static extern IntPtr RegisterDeviceNotification(IntPtr recipient, IntPtr notificationFilter, int flags);

        [DllImport("kernel32.dll", EntryPoint = "GetLastError")]
        public static extern int GetLastError();

        /// <summary>
        /// Sequential layout keeps the fields in declaration order when marshaled; because it is a
        /// class, it is passed by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class DeviceBroadcastHeader
        {
            public int Size;
            public int DeviceType;
            public int Reserved;
            public Guid ClassGuid;
            public short Flags;
        }
    }
}
