using System.Globalization;
using System.Threading;
using Xunit;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Core.Tests
{
	public class ConversionTests
	{
		// Search literals keep single-precision and decimal values.
		[Fact]
		public void PseudoSqlWritesFloatAndDecimalLiterals()
		{
			Assert.Equal("1.5", Converter.ToPseudoSQL(1.5f, PropertyType.Float));
			Assert.Equal("2.25", Converter.ToPseudoSQL(2.25m, PropertyType.Float));
		}

		// Invariant text with a sign still parses where the decimal separator is a comma.
		[Fact]
		public void NegativeInvariantNumbersParseUnderACommaCulture()
		{
			var saved = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
			try
			{
				Assert.Equal(-1.5, Converter.ToDouble("-1.5"));
				Assert.Equal(-1.5m, Converter.ToDecimal("-1.5"));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = saved;
			}
		}
	}
}
