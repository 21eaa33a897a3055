using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using Xunit;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using C = Zenvidex.Fenvolin.QB.Schema.Config;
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

        // A saved filter that names a field the list no longer has keeps its other fields, also
        // where the missing field carries a sign or is searched for a text.
        [Fact]
        public void FilterWithAMissingField_KeepsTheOtherFields()
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();
            var n = (G.Nomenclature)q.From.Add(typeof(G.Nomenclature), "n");
            foreach (string part in new[] { "-[n.Gone] > 5", "+[n.Gone] > 5", "Contains([n.Gone], 'ab')" })
            {
                CriteriaOperator criteria = CriteriaOperator.Parse($"[n.Code] = 'A1' And {part}");
                Condition c = ConditionConverter.ToCondition(criteria, s => s == "n.Code" ? n.Code : null, null, out bool missing);
                Assert.True(missing);
                Assert.Equal(new Condition().EqualTo(n.Code, "A1").ToFilterString(), c.ToFilterString());
            }
        }

        // The same over a query: a field that is not among its sources' columns is reported as missing.
        [Fact]
        public void QueryFilterWithAMissingField_KeepsTheOtherFields()
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();
            var n = (G.Nomenclature)q.From.Add(typeof(G.Nomenclature), "n");
            Condition c = ConditionConverter.ToQueryCondition(q, CriteriaOperator.Parse("[n.Code] = 'A1' And [n.Gone] > 5"), out bool missing);
            Assert.True(missing);
            Assert.Equal(new Condition().EqualTo(n.Code, "A1").ToFilterString(), c.ToFilterString());
        }

        // A filter on a fractional number comes back from its criteria.
        [Fact]
        public void FractionalNumberFilter_ComesBack()
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();
            var b = (G.NomenclatureBatches)q.From.Add(typeof(G.NomenclatureBatches), "b");
            var filter = new Condition().GreaterThan(b.Stock, 1.5);

            Condition back = ConditionConverter.ToQueryCondition(q, ConditionConverter.ToCriteriaOperator(filter), out bool missing);
            Assert.False(missing);
            Assert.Equal(filter.ToFilterString(), back.ToFilterString());
        }

        // The filter editor offers comparisons on number and yes/no columns, not only null checks.
        [Fact]
        public void NumberAndBooleanColumns_OfferComparisons()
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();
            q.From.Add(typeof(C.DetailForms), "d");
            FilterColumnCollection columns = ConditionConverter.GetFilterColumnCollection(q.From, null);
            Assert.Equal(FilterColumnClauseClass.Generic, columns["d.DocStyle"].ClauseClass);
            Assert.Equal(FilterColumnClauseClass.Generic, columns["d.Visible"].ClauseClass);
            Assert.Equal(FilterColumnClauseClass.String, columns["d.Caption"].ClauseClass);
        }

        // A GUID typed into the filter editor's box for a GUID column becomes the value.
        [Fact]
        public void GuidColumn_TakesATypedGuid()
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();
            q.From.Add(typeof(C.DetailForms), "d");
            FilterColumnCollection columns = ConditionConverter.GetFilterColumnCollection(q.From, null);
            using (var edit = (TextEdit)columns["d.UID"].ColumnEditor.CreateEditor())
            {
                edit.MaskBox.Text = "0f8fad5b-d9cb-469f-a165-70867728950e";
                Assert.Equal("0f8fad5b-d9cb-469f-a165-70867728950e", edit.EditValue);
            }
        }
    }
}
