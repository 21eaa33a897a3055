/*
 * Hidden-string forms of the data lists (NativeLatest.Res.VB_<id> in DetailForms, <id>.t() in
 * _FuncDescs). They decode nothing: each returns the id's decimal text, so distinct ids stay
 * distinct while the hidden texts themselves are not available.
 */
namespace Zenvidex.Fenvolin.Data
{
	internal static class NativeLatest
	{
		internal static class Res
		{
			public static string VB_12764 => "12764";
			public static string VB_12982 => "12982";
			public static string VB_12986 => "12986";
			public static string VB_13062 => "13062";
			public static string VB_13426 => "13426";
			public static string VB_13790 => "13790";
			public static string VB_14158 => "14158";
		}
	}

	internal static class HiddenStringExtensions
	{
		public static string t(this int id) => id.ToString();
	}
}
