using Xunit;
using Zenvidex.Fenvolin.QB;
using G = Zenvidex.Fenvolin.QB.Schema.General;

namespace Core.Tests
{
    public class ConditionPruningTests
    {
        [Fact]
        public void NegatedFilter_KeepsItsNotWhenOneConditionIsLeft()
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();
            var n = (G.Nomenclature)q.From.Add(typeof(G.Nomenclature), "n");
            var b = (G.NomenclatureBatches)q.From.Add(typeof(G.NomenclatureBatches), "b");
            q.Where.EqualTo(n.Code, "A").EqualTo(b.Number, "1");
            q.Where.Negate();

            q.Where.Remove(b);

            Assert.StartsWith("NOT (", q.Where.ToString());
            Assert.Contains("[n].[Code]", q.Where.ToString());
        }

        [Fact]
        public void FilterTakenOverByAnEmptyCondition_StaysWhenTheOtherIsNegatedOrPruned()
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();
            var n = (G.Nomenclature)q.From.Add(typeof(G.Nomenclature), "n");
            var b = (G.NomenclatureBatches)q.From.Add(typeof(G.NomenclatureBatches), "b");
            var both = new Condition().EqualTo(n.Code, "A").EqualTo(b.Number, "1");
            var one = new Condition().EqualTo(n.Code, "A");
            string bothText = both.ToString(), oneText = one.ToString();

            Condition.CreateEmpty().And(both).Negate().Remove(b);
            Condition.CreateEmpty().Or(one).Negate();

            Assert.Equal(bothText, both.ToString());
            Assert.Equal(oneText, one.ToString());
        }
    }
}
