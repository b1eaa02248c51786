using System;
using System.Runtime.InteropServices;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// P/Invoke declarations for user32 used to find the process that owns the foreground window.
    /// </summary>
    public class WinAPI
    {
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        public static extern int GetWindowThreadProcessId(IntPtr hWnd, out int IpdwProcessId);

    }

}
