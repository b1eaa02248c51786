/*
 * Wraps user32 SendMessage so that calls on a platform other than Win32NT return IntPtr.Zero
 * without reaching native code.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main
{
    /// <summary>
    /// Windows API の呼び出し
    /// </summary>
    internal static class WinAPI
    {
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// ウィンドウへメッセージを送る（Windows 以外では何もしない）
        /// </summary>
        internal static IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            // Because the check runs before the extern call, the DLL is never loaded off Windows.
            // A zero result can therefore also mean the message was not sent.
            if (PlatformID.Win32NT != Environment.OSVersion.Platform)
            {
                return IntPtr.Zero;
            }
            return NativeSendMessage(hWnd, msg, wParam, lParam);
        }
    }
}
