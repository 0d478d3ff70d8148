using System;
using System.Runtime.InteropServices;

namespace ESSaverMonitor
{
    /// <summary>
    /// Finds a window by its title and sends it a string as WM_COPYDATA (user32.dll).
    /// </summary>
    public static class Win32Api
    {
        private const int WM_COPYDATA = 0x004A;

        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)] public string lpData;
        }

        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindowNative(string className, string windowName);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// The window with this title, or 0 when there is none.
        /// </summary>
        public static int FindWindow(string className, string windowName)
        {
            return FindWindowNative(className, windowName).ToInt32();
        }

        public static IntPtr SendArgs(IntPtr hWnd, string text)
        {
            var cds = new COPYDATASTRUCT { dwData = IntPtr.Zero, cbData = text.Length + 1, lpData = text };
            return SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ref cds);
        }
    }
}
