/*
 * Stand-in for this assembly's hidden-string helper, which the explorer views call as
 * Translate.jaF3pdf1Vb. The strings are not decoded: the id's decimal text is returned, so distinct
 * ids stay distinct.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Spy.Explorer
{
	internal static class HiddenStrings
	{
		extension(Translate)
		{
			public static string jaF3pdf1Vb(int id) => id.ToString();
		}
	}
}
