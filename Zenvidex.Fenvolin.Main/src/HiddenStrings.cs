/*
 * Hidden-string helpers under the names the Main plug-in's code calls them by. They decode nothing: each returns
 * the id's decimal text, so distinct ids stay distinct while the hidden texts themselves are not available.
 * A lookup that needs the real text (a resource key, a parameter name) misses there.
 */
namespace j5wkyNJoEQPLa8Rspw
{
	internal static class HRi1oSK7k1NQfXUmwB
	{
		public static string jaF3pdf1Vb(int id) => id.ToString();
	}
}

namespace StringProtection
{
	internal static class StringDecoder
	{
		public static string Decode(int id) => id.ToString();
	}
}

namespace Zenvidex.Fenvolin.Main
{
	using System;

	internal static class ProtectedStrings
	{
		internal static class Decoder
		{
			public static string Get(int id) => id.ToString();
		}
	}

	internal static class StringTable
	{
		public static string Get(int id) => id.ToString();
	}

	/// <summary>
	/// Type references written as metadata tokens of the shipped build. This build numbers its types
	/// differently, so a token resolves to nothing here, like 006's TypeTokens.
	/// </summary>
	internal static class TypeTable
	{
		public static RuntimeTypeHandle GetHandle(int token) => default;
	}
}
