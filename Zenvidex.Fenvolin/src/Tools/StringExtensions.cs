/*
 * String helpers: Contains with a comparison rule, and AppendLines, which appends each text as a
 * line of its own.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zenvidex.Fenvolin.Tools
{
	public static class StringExtensions
	{
		public static bool Contains(this string text, string value, StringComparison comparisonType)
		{
			return text.IndexOf(value, comparisonType) >= 0;
		}

		public static StringBuilder AppendLines(this StringBuilder builder, IEnumerable<string> lines)
		{
			foreach (string line in lines)
				builder.AppendLine(line);
			return builder;
		}
	}
}
