using System;
using Xunit;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Generators.General.ObjectParams;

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

        [Fact]
        public void UnsetParameterValue_PassesItsBounds()
        {
            var helper = new IntValueHelper();

            helper.Validate(null, 1L, null);
            helper.Validate(null, null, -1L);
        }

        [Fact]
        public void DateTimeParameter_TakesAnyCalendarDateAndTime()
        {
            var helper = new ObjectParameterValueHelperFactory().GetValueHelper("DateTime");

            helper.Validate(new DateTime(2024, 5, 17, 14, 30, 0));
        }
    }
}
