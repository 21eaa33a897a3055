using Xunit;
using Zenvidex.Fenvolin.QB;

namespace Core.Tests
{
    public class TreeConverterTests
    {
        class LengthConverter : TreeConverterBase<int>
        {
            public int ConvertNode(string node) { return node.Length; }
        }

        [Fact]
        public void TreeConverter_ConvertsTheSameNodeAgain()
        {
            var converter = new LengthConverter();
            object node = "abc";
            Assert.Equal(3, converter.ConvertNode(node));
            Assert.Equal(3, converter.ConvertNode(node));
        }
    }
}
