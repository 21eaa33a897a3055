using DevExpress.Data.Filtering;
using Xunit;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using G = Zenvidex.Fenvolin.QB.Schema.General;

namespace Forms.Tests
{
    public class CriteriaTests
    {
        // The filter panel's round trip: a query condition becomes criteria text, which is parsed,
        // printed and turned back into the same condition.
        [Fact]
        public void QueryFilter_BecomesCriteria_AndComesBack()
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();
            var n = (G.Nomenclature)q.From.Add(typeof(G.Nomenclature), "n");
            q.Columns.Add(n.Name, "Name");
            var filter = new Condition().EqualTo(n.Code, "A1");
            filter.IsNull(n.Comment);

            CriteriaOperator criteria = ConditionConverter.ToCriteriaOperator(filter);
            Assert.Equal("[n.Code] = 'A1' And [n.Comment] Is Null", criteria.ToString());
            Assert.Equal(criteria.ToString(), CriteriaOperator.Parse(criteria.ToString()).ToString());

            Condition back = ConditionConverter.ToQueryCondition(q, criteria, out bool missing);
            Assert.False(missing);
            Assert.Equal(filter.ToFilterString(), back.ToFilterString());
        }
    }
}
