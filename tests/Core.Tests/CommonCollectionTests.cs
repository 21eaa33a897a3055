using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Core.Tests
{
    /// <summary>The definitions a list over plain objects makes from their properties.</summary>
    public class CommonCollectionTests
    {
        [Caption("Amount", false)]
        public class Amount { }

        public class Row
        {
            public Amount Total { get; set; }
        }

        [Fact]
        public void PropertyOfACaptionedType_TakesTheTypesCaption()
        {
            var list = new CommonCollectionBizObjectList(new Application(), new List<Row> { new Row() });

            Assert.Equal("Amount", list.PropertyDefs["Total"].Caption);
        }

        [Fact]
        public void NestedLoopsOverAnObjectList_EachSeeEveryItem()
        {
            var list = new ObjectList<string> { "a", "b" };

            Assert.Equal(new[] { "aa", "ab", "ba", "bb" }, list.SelectMany(x => list, (x, y) => x + y));
        }
    }
}
