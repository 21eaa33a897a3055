using Xunit;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using G = Zenvidex.Fenvolin.QB.Schema.General;

namespace Core.Tests
{
    public class ExpressionSqlTests
    {
        static G.NomenclatureBatches Batches()
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();
            return (G.NomenclatureBatches)q.From.Add(typeof(G.NomenclatureBatches), "b");
        }

        [Fact]
        public void Casts_WriteTheTypeBeforeTheArgument()
        {
            var b = Batches();
            Assert.Equal("CONVERT(VARCHAR(50), [b].[Number])", Expression.CastToString(b.Number, 50).ToString());
            Assert.Equal("CONVERT(DECIMAL (18,2), [b].[Stock])", Expression.CastToFloat(b.Stock, 18, 2).ToString());
            Assert.EndsWith(",[b].[SortOrder],1)", Expression.Cast(b.SortOrder, PropertyType.Text).ToString());
        }

        [Fact]
        public void AbsAndRound_TakeTheArgumentType()
        {
            var b = Batches();
            Assert.Equal(PropertyType.Float, Expression.Abs(b.Stock).PropType);
            Assert.Equal(PropertyType.Float, Expression.Round(b.Stock, 2, false).PropType);
        }

        [Fact]
        public void MinusAndDivide_KeepTheGroupingOfTheRightOperand()
        {
            var b = Batches();
            Expression stock = b.Stock, order = b.SortOrder, id = b.ID;
            Assert.Equal("[b].[Stock] - ([b].[SortOrder] - [b].[ID])", (stock - (order - id)).ToString());
            Assert.Equal("[b].[Stock] - ([b].[SortOrder] + [b].[ID])", (stock - (order + id)).ToString());
            Assert.Equal("[b].[Stock] / ([b].[SortOrder] * [b].[ID])", (stock / (order * id)).ToString());
            Assert.Equal("-([b].[Stock] - [b].[ID])", (-(stock - id)).ToString());
            Assert.Equal("[b].[Stock] - [b].[SortOrder] - [b].[ID]", (stock - order - id).ToString());
        }
    }
}
