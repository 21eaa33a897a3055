/*
 * The Windows private-profile functions IniFile reads and writes INI files through, and the
 * kernel32 process and system queries EnvironmentEx asks about the machine's architecture.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Zenvidex.Fenvolin.Tools
{
	internal static class NativeMethods
	{
		[DllImport("kernel32", CharSet = CharSet.Unicode)]
		internal static extern long WritePrivateProfileString(string section, string key, string value, string filePath);

		[DllImport("kernel32", CharSet = CharSet.Unicode)]
		internal static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder retVal, int size, string filePath);

		[DllImport("kernel32")]
		internal static extern IntPtr GetCurrentProcess();

		[DllImport("kernel32", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool IsWow64Process(IntPtr hProcess, [MarshalAs(UnmanagedType.Bool)] out bool wow64Process);

		[DllImport("kernel32", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool IsWow64Process2(IntPtr hProcess, out ushort processMachine, out ushort nativeMachine);

		[DllImport("kernel32", CharSet = CharSet.Unicode)]
		internal static extern IntPtr GetModuleHandle(string moduleName);

		[DllImport("kernel32", CharSet = CharSet.Ansi, BestFitMapping = false)]
		internal static extern IntPtr GetProcAddress(IntPtr module, string procName);

		[DllImport("kernel32")]
		internal static extern void GetSystemInfo(ref SYSTEM_INFO systemInfo);

		internal enum Machine : ushort
		{
			IMAGE_FILE_MACHINE_ARM = 0x01C0,
			IMAGE_FILE_MACHINE_ARM64 = 0xAA64
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct SYSTEM_INFO
		{
			public ushort wProcessorArchitecture;
			public ushort wReserved;
			public uint dwPageSize;
			public IntPtr lpMinimumApplicationAddress;
			public IntPtr lpMaximumApplicationAddress;
			public UIntPtr dwActiveProcessorMask;
			public uint dwNumberOfProcessors;
			public uint dwProcessorType;
			public uint dwAllocationGranularity;
			public ushort wProcessorLevel;
			public ushort wProcessorRevision;
		}
	}
}
