/*
 * Hidden-string helpers under the names the code calls them by. They decode nothing: each returns
 * the id's decimal text, so distinct ids stay distinct while the hidden texts themselves are not
 * available. A lookup that needs the real text (a resource key, a column name) misses there.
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
		public static string Get(int id) => id.ToString();
	}
}

namespace Zenvidex.Fenvolin.Data
{
	internal static class StringTable
	{
		public static string Get(int id) => id.ToString();

		internal static class Decoder
		{
			public static string Get(int id) => id.ToString();
			public static string GetString(int id) => id.ToString();
		}
	}

	internal static class EncryptedStrings
	{
		public static string Get(int id) => id.ToString();
	}

	internal static class StringCipher
	{
		public static string Decrypt(int id) => id.ToString();
	}

	internal static class VFS
	{
		public static string New(int id) => id.ToString();
	}
}

namespace Zenvidex.Fenvolin.Data.Lang.StringProtection
{
	internal static class StringDecoder
	{
		public static string Decode(int id) => id.ToString();
	}
}

namespace Zenvidex.Fenvolin.Data.Lang.EncodedStrings
{
	internal static class StringDecoder
	{
		public static string Decode(int id) => id.ToString();
	}
}

namespace Zenvidex.Fenvolin.Data.Lang.Obfuscation
{
	internal static class StringDecoder
	{
		public static string Decode(int id) => id.ToString();
	}
}

namespace Zenvidex.Fenvolin.Data.Lang.ProtectedStrings
{
	internal static class StringTable
	{
		public static string Get(int id) => id.ToString();
	}
}

namespace StringProtection
{
	internal static class StringDecoder
	{
		public static string Decode(int id) => id.ToString();
	}
}

namespace Protection
{
	internal static class StringDecoder
	{
		public static string GetString(int id) => id.ToString();
	}
}

namespace Zenvidex.Fenvolin.Helpers
{
	internal static class ResourceHelper
	{
		public static string GetString(int id) => id.ToString();
	}
}

namespace Zenvidex.Fenvolin.Data.Lang
{
	internal static class ObfuscatedStrings
	{
		internal static class Decoder
		{
			public static string GetString(int id) => id.ToString();
		}
	}
}
