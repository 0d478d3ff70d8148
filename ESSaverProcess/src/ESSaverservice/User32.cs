/*
 * Native calls for idle time, the active window and monitor power. Idle milliseconds are
 * GetTickCount() minus dwTime, e.g. 5000 − 2000 = 3000; the uint subtraction still gives the right
 * gap after the tick counter wraps.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ESSaverservice
{
	/// <summary>
	/// The user32.dll entries that the monitors call, and kernel32.dll's GetTickCount, the clock of
	/// LASTINPUTINFO.dwTime.
	/// </summary>
	internal static class User32
	{
		/// <summary>
		/// Sending WM_SYSCOMMAND with SC_MONITORPOWER to HWND_BROADCAST requests a monitor power
		/// change; an lParam of 2 turns the monitors off.
		/// </summary>
		public const int HWND_BROADCAST = 0xFFFF;
		public const uint WM_SYSCOMMAND = 0x0112;
		public const int SC_MONITORPOWER = 0xF170;

		[StructLayout(LayoutKind.Sequential)]
		public struct LASTINPUTINFO
		{
			/// <summary>
			/// Must be set to the struct size, 8 bytes, before GetLastInputInfo is called, or the
			/// call fails.
			/// </summary>
			public uint cbSize;
			public uint dwTime;
		}

		[DllImport("user32.dll")]
		public static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

		[DllImport("kernel32.dll")]
		public static extern uint GetTickCount();

		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll")]
		public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

		[DllImport("user32.dll")]
		public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

		[DllImport("user32.dll")]
		public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
	}
}
