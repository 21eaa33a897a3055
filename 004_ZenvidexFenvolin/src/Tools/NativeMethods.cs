/*
 * The Windows private-profile functions IniFile reads and writes INI files through.
 */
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
	}
}
