/*
 * Typed reads and writes of registry values. A missing value reads as the type's default; booleans
 * are stored as DWORD 0/1 and dates as round-trip ("o") text.
 */
using System;
using System.Globalization;
using Microsoft.Win32;

namespace Zenvidex.Fenvolin.Tools
{
	public static class RegistryKeyExtensions
	{
		public static string GetString(this RegistryKey key, string name) => key.GetValue(name) as string;

		public static bool GetBoolean(this RegistryKey key, string name) => Convert.ToInt32(key.GetValue(name, 0)) != 0;

		public static DateTime GetDateTime(this RegistryKey key, string name)
		{
			var text = key.GetValue(name) as string;
			return string.IsNullOrEmpty(text) ? DateTime.MinValue : DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
		}

		public static void SetString(this RegistryKey key, string name, string value) => key.SetValue(name, value ?? string.Empty, RegistryValueKind.String);

		public static void SetBoolean(this RegistryKey key, string name, bool value) => key.SetValue(name, value ? 1 : 0, RegistryValueKind.DWord);

		public static void SetDateTime(this RegistryKey key, string name, DateTime value) => key.SetValue(name, value.ToString("o", CultureInfo.InvariantCulture), RegistryValueKind.String);
	}
}
