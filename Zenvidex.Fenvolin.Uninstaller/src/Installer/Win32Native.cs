/*
 * Imports two Windows API calls: one looks up a shell folder path, the other brings a window to
 * the front.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace Zenvidex.Fenvolin.Installer
{
	[SuppressUnmanagedCodeSecurity]
	internal static class Win32Native
	{
		/// <summary>
		/// The caller must give the StringBuilder a capacity of MAX_PATH (260) characters. The int
		/// result is an HRESULT, where 0 means success.
		/// </summary>
		[DllImport("shfolder.dll", EntryPoint = "SHGetFolderPath", CharSet = CharSet.Auto, BestFitMapping = false)]
		public static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, int dwFlags, StringBuilder lpszPath);

		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);
	}
}
