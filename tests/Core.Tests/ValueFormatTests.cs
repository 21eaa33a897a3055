using Xunit;
using Zenvidex.Fenvolin.Data;

namespace Core.Tests
{
    /// <summary>Defaults and bounds that values are shown and checked with.</summary>
    public class ValueFormatTests
    {
        [Fact]
        public void DefaultIntegerFormat_ShowsTheDigits()
        {
            Assert.Equal("42", 42.ToString(new Application().DisplaySettings.IntegerFormat));
        }
    }
}
