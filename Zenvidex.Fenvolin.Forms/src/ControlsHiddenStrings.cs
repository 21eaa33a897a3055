/*
 * Hidden-string helpers under the names the data controls call them by (status texts of the data
 * control, format strings of the tree columns). They decode nothing: each returns the id's text, so
 * distinct ids stay distinct while the hidden texts themselves are not available.
 */
namespace Zenvidex.Fenvolin.Forms
{
	internal static class Language
	{
		internal static class Strings
		{
			public const string S_10556 = "10556";
			public const string S_10557 = "10557";
			public const string S_10558 = "10558";
			public const string S_10559 = "10559";
			public const string S_10560 = "10560";
			public const string S_10561 = "10561";
			public const string S_10562 = "10562";
			public const string S_10563 = "10563";
			public const string S_10564 = "10564";
			public const string S_10565 = "10565";
			public const string S_10567 = "10567";
		}
	}

	internal static class StringExtensions
	{
		public static string FDU_3002_3E64() => "3002_3E64";
		public static string FDU_3002_6E3F() => "3002_6E3F";
		public static string FDU_3002_D9F2() => "3002_D9F2";
		public static string FDU_3002_7E40() => "3002_7E40";
		public static string FDU_3002_E7F7() => "3002_E7F7";
	}
}
