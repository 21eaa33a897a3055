/*
 * Holds the standard .NET format specifiers and a currency mask, and maps short parameter type
 * codes to display formats. FromParamType accepts one- or two-character codes. For two characters
 * it switches on the second character and then requires the whole code to equal a resource string.
 * Unknown, null and mismatched codes all return null.
 */
namespace Zenvidex.Fenvolin.Data
{
	using Zenvidex.Fenvolin.Properties;

	public static class FormatStrings
	{
		/// <summary>
		/// Custom numeric pattern: 1234.5 formats as "1,234.50".
		/// </summary>
		public const string Currency = "#,##0.00";
		public const string Decimal = "D";
		public const string Scientific = "E";
		public const string FixedPoint = "F";
		public const string General = "G";
		public const string Number = "N";
		public const string Percent = "P";
		public const string Roundtrip = "R";
		public const string Hexadecimal = "X";
		public const string Date = "d";
		/// <summary>
		/// This value is the same as General.
		/// </summary>
		public const string DateTime = "G";
		public const string Time = "T";

		internal static string FromParamType(string paramType)
		{
			if (paramType != null)
			{
				if(paramType.Length == 1)
				{
					// B, S and M return null outright. Other characters not listed fall through to
					// the final return null.
					switch (paramType[0])
					{
						case 'B':
							return null;
						case 'D':
							return Res.GetString(115334);
						case 'F':
							return Res.GetString(94008);
						case 'N':
							return Res.GetString(87344);
						case 'S':
							return null;
						case 'M':
							return null;
						case 'T':
							return Res.GetString(124520);
					}
				}
				else if(paramType.Length == 2)
				{
					switch (paramType[1])
					{
						case 'N':
							// The second character only narrows the candidates. Example: a
							// two-character code ending in N returns the N format only when it
							// equals the resource string, otherwise it breaks to null.
							if (paramType == Res.GetString(64582)) { return Res.GetString(87344); }
							break;
						case 'S':
							if (paramType == Res.GetString(64566)) { return null; }
							break;
						case 'T':
							if (paramType == Res.GetString(64590)) { return Res.GetString(124520); }
							break;
						case 'F':
							if (paramType == Res.GetString(64574)) { return Res.GetString(94008); }
							break;
					}
				}
			}
			return null;
		}
	}
}
