/*
 * Hidden-string forms the data lists and properties call (Res.GetString, ResourceStrings.Get,
 * Translator.Translate). They decode nothing: each returns the id's decimal text, so distinct ids
 * stay distinct while the hidden texts themselves are not available. Res's and Translator's named
 * messages are written from their names.
 */
namespace Zenvidex.Fenvolin.Data
{
	internal static class Res
	{
		public static string GetString(int id) => id.ToString();

		public static string IDS_EXECUTE_MACRO_PROC => "Executing macro procedure {0}";
		public static string IDS_END_EXECUTE_MACRO_PROC => "End of macro procedure";
	}

	internal static class ResourceStrings
	{
		public static string Get(int id) => id.ToString();
	}

	internal static class Translator
	{
		public static string Translate(int id) => id.ToString();

		public static string ReadOnlyForSystem => "Read-only for system: {0}";
		public static string NotSupportedForStatic => "Not supported for static";
		public static string UnfilterableProperty => "Unfilterable property: {0}";
	}
}
