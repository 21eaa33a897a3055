/*
 * Hidden-string helpers under the names the Forms code calls them by. They decode nothing: each returns
 * the id's decimal text, so distinct ids stay distinct while the hidden texts themselves are not
 * available. A lookup that needs the real text (a resource key, an option name) misses there.
 */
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
	internal static class EncryptedStrings
	{
		public static string Get(int id) => id.ToString();
	}

	internal static class EncodedStrings
	{
		public static string Get(int id) => id.ToString();
	}
}
