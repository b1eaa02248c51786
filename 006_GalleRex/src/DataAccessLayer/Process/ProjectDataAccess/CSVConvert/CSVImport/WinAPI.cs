/*
 * Wraps two user32 calls so they are made only when the platform is Win32NT. On any other
 * platform, GetForegroundWindow returns IntPtr.Zero. GetWindowThreadProcessId reports the current
 * process's ID and returns 0, so callers get usable values without calling native code.
 */
using System;
using System.Runtime.InteropServices;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    public class WinAPI
    {
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr NativeGetForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        private static extern int NativeGetWindowThreadProcessId(IntPtr hWnd, out int IpdwProcessId);

        /// <summary>
        /// 前面ウィンドウを取得する（Windows 以外では IntPtr.Zero）
        /// </summary>
        public static IntPtr GetForegroundWindow()
        {
            // The native function is called only when the platform is Win32NT.
            if (PlatformID.Win32NT != Environment.OSVersion.Platform)
            {
                return IntPtr.Zero;
            }
            return NativeGetForegroundWindow();
        }

        /// <summary>
        /// ウィンドウを持つプロセスを取得する（Windows 以外では自プロセス）
        /// </summary>
        public static int GetWindowThreadProcessId(IntPtr hWnd, out int IpdwProcessId)
        {
            if (PlatformID.Win32NT != Environment.OSVersion.Platform)
            {
                IpdwProcessId = System.Diagnostics.Process.GetCurrentProcess().Id;
                // Returns 0 because there is no window thread ID to give. On Windows, the native
                // call returns the ID of the thread that created the window.
                return 0;
            }
            return NativeGetWindowThreadProcessId(hWnd, out IpdwProcessId);
        }

    }

}
