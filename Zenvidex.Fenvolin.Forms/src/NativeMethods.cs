/*
 * The user32/kernel32 calls the Forms code makes: window focus and activation, WM_SETREDRAW, and the
 * installed memory SystemInfo reports.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Forms
{
	internal static class NativeMethods
	{
		[DllImport("user32")]
		internal static extern IntPtr GetFocus();

		[DllImport("user32")]
		internal static extern IntPtr SetFocus(IntPtr hWnd);

		[DllImport("user32")]
		internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32")]
		internal static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32")]
		internal static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

		[DllImport("kernel32")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool GetPhysicallyInstalledSystemMemory(out long totalMemoryInKilobytes);
	}
}
