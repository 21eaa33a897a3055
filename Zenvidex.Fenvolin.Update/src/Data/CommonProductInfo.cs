/*
 * Holds product constants, which compile into callers as literals, and a ProgramName that the
 * static constructor builds once from a string-table format and three string-table entries.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	[ComVisible(false)]
	public class CommonProductInfo
	{
		public const string Name = "VOGBIT";

		public const string Version = "1.1.64003.2601";

		public const string Company = "Example Software Ltd";

		public const string Copyright = "Copyright © 2026 Example Software Ltd";

		public const string Trademark = null;

		public const string InformationalVersion = "1.1.64003.2601";

		public const string FixName = ".8";

		public static string ProgramName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static CommonProductInfo()
		{
			// Runs before ProgramName is first read; the format string decides how the three parts
			// are arranged.
			ProgramName = string.Format(StringResources.StringTable.GetString(288), StringResources.StringTable.GetString(316), StringResources.StringTable.GetString(332), StringResources.StringTable.GetString(364));
		}
	}
}
