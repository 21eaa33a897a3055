/*
 * Reads and writes string and integer settings in an INI file through the native private-profile
 * functions in NativeMethods. Every call goes straight to the file by name, with no caching, so
 * writes are visible to the next read. Integers are stored as text formatted with the current
 * culture and parsed back by Converter.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Properties;

namespace Zenvidex.Fenvolin.Tools
{
	/// <summary>
	/// Create a New INI file to store or load data
	/// </summary>
	[ComVisible(false)]
	public sealed class IniFile
	{
		/// <summary>
		/// The path is passed unchanged to every native call.
		/// </summary>
		readonly string _fileName;

		/// <summary>
		/// INIFile Parameterized Constructor
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IniFile(string fileName)
		{
			this._fileName = fileName;
		}

		/// <summary>
		/// Write INI file key string.
		/// </summary>
		/// <param name="section">Section name</param>
		/// <param name="key">Key Name</param>
		/// <param name="value">Value Name</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteString(string section, string key, string value)
		{
			NativeMethods.WritePrivateProfileString(section, key, value, _fileName);
		}

		/// <summary>
		/// Write INI file key string.
		/// </summary>
		/// <param name="section">Section name</param>
		/// <param name="key">Key Name</param>
		/// <param name="value">Value Name</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteInteger(string section, string key, int value)
		{
			// Formatted with the current culture, so the text written depends on the culture of
			// the running thread.
			WriteString(section, key, value.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
		}

		/// <summary>
		/// Read INI file key string.
		/// </summary>
		/// <param name="section">Section name</param>
		/// <param name="key">Key name</param>
		/// <returns>Value of key.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string ReadString(string section, string key, string defaultValue)
		{
			var stringBuilder = new System.Text.StringBuilder(256);
			// The size passed is 255, so longer values come back cut to fit.
			NativeMethods.GetPrivateProfileString(section, key, defaultValue, stringBuilder, 255, _fileName);
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Read INI file key integer.
		/// </summary>
		/// <param name="section">Section name</param>
		/// <param name="key">Key name</param>
		/// <returns>Value of key.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int ReadInteger(string section, string key, int defaultValue)
		{
			// The default is converted to text first so it flows through the same parsing as a
			// stored value. For example, a default of 5 becomes "5" for a missing key, and
			// Converter then returns 5.
			return Converter.ToInt32(ReadString(section, key, defaultValue.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat)));
		}
	}
}
