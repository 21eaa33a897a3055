/*
 * Hidden-string helpers under the names the Forms code calls them by. They decode nothing: each returns
 * the id's decimal text, so distinct ids stay distinct while the hidden texts themselves are not
 * available. A lookup that needs the real text (a resource key, an option name) misses there.
 */
namespace j5wkyNJoEQPLa8Rspw
{
	internal static class HRi1oSK7k1NQfXUmwB
	{
		public static string jaF3pdf1Vb(int id) => id.ToString();
	}
}

namespace Zenvidex.Fenvolin
{
	internal static class StringDecryptor
	{
		public static string Decrypt(int id) => id.ToString();
	}
}

namespace StringProtection
{
	internal static class StringTable
	{
		public static string Get(int id) => id.ToString();
	}

	internal static class StringStore
	{
		public static string Get(int id) => id.ToString();
	}
}

namespace Zenvidex.Fenvolin.Forms
{
	using System;

	internal static class EncryptedStrings
	{
		public static string Get(int id) => id.ToString();
	}

	internal static class EncodedStrings
	{
		public static string Get(int id) => id.ToString();
	}

	internal static class Words
	{
		public static string W9540 => "9540";
		public static string W26536 => "26536";
		public static string W26602 => "26602";
		public static string W26624 => "26624";
		public static string W26630 => "26630";
		public static string W26642 => "26642";
		public static string W26660 => "26660";
		public static string W26678 => "26678";
		public static string W26732 => "26732";
		public static string W26748 => "26748";
		public static string W26772 => "26772";
		public static string W26796 => "26796";
		public static string W26866 => "26866";
		public static string W26886 => "26886";
		public static string W26906 => "26906";
		public static string W26918 => "26918";
		public static string W26986 => "26986";
		public static string W27124 => "27124";
		public static string W27270 => "27270";
	}

	internal static class CtlTranslate
	{
		public static string jaF3pdf1(int id) => id.ToString();
	}

	internal static class CtlEnvironment
	{
		public static string jaF3pdf1(int id) => id.ToString();
	}

	/// <summary>
	/// Type references written as metadata tokens of the shipped build. They name no type of this
	/// build and are not decoded: each resolves to no type (a default handle, which
	/// Type.GetTypeFromHandle turns into null).
	/// </summary>
	internal static class TypeTokens
	{
		public static RuntimeTypeHandle Resolve(int token) => default;
	}
}
