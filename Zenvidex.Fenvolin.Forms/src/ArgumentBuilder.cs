/*
 * Builds a process command line from separate arguments: each is separated by a space, and one
 * holding a space or a quote is put in quotes with its inner quotes escaped. AppendFormatLine
 * appends a formatted line to a StringBuilder and returns it for chaining.
 */
using System.Collections.Generic;
using System.Text;

namespace Zenvidex.Fenvolin.Forms.Connect
{
	internal sealed class ArgumentBuilder
	{
		private readonly List<string> _arguments = new List<string>();

		public ArgumentBuilder AddArgument(string argument)
		{
			_arguments.Add(argument.IndexOfAny(new[] { ' ', '"' }) >= 0 ? "\"" + argument.Replace("\"", "\\\"") + "\"" : argument);
			return this;
		}

		public override string ToString() => string.Join(" ", _arguments);
	}
}

namespace Zenvidex.Fenvolin.Forms
{
	internal static class StringBuilderExtensions
	{
		public static StringBuilder AppendFormatLine(this StringBuilder builder, string format, params object[] args) => builder.AppendFormat(format, args).AppendLine();
	}
}
