/*
 * Hidden-string helpers under the names the reporter's code calls them by. They decode nothing:
 * each returns the id's decimal text, so distinct ids stay distinct while the hidden texts
 * themselves are not available. A lookup that needs the real text (a range name, a keyword)
 * misses there.
 */
namespace j5wkyNJoEQPLa8Rspw
{
	internal static class HRi1oSK7k1NQfXUmwB
	{
		public static string jaF3pdf1Vb(int id) => id.ToString();
	}
}

namespace Zenvidex.Fenvolin.Reporter
{
	internal static class StringTable
	{
		public static string Get(int id) => id.ToString();
	}

	internal static class MultilanguageRuntime
	{
		public static string T(int id) => id.ToString();
	}
}
