/*
 * Holds fixed product identity strings and builds a display name from them once, when the class is
 * first used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public class CommonProductInfo
	{
		public const string Name = "VOGBIT";

		public const string Version = "1.1.64003.2601";

		public const string Company = "«Contoso» Ltd";

		public const string Copyright = "Copyright © 2026 «Contoso» Ltd";

		public const string Trademark = null;

		public const string InformationalVersion = "1.1.64003.2601";

		public const string FixName = ".8";

		public const string ReleaseAction = "installed";

		public static string ProgramName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static CommonProductInfo()
		{
			// The version and FixName are joined with no separator, giving "VOGBIT
			// 1.1.64003.2601.8".
			ProgramName = string.Format("{0} {1}{2}", Name, Version, FixName);
		}
	}
}
