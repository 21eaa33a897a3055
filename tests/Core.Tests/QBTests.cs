using System;
using Xunit;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using G = Zenvidex.Fenvolin.QB.Schema.General;

namespace Core.Tests
{
    public class QBTests
    {
        // A query over two tables with literal column names, in the form the data lists build it.
        static SelectQuery NewQuery(out SqlQuery sql, out G.Nomenclature n, out G.NomenclatureBatches b)
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();
            sql = (SqlQuery)q;
            n = (G.Nomenclature)q.From.Add(typeof(G.Nomenclature), "n");
            b = (G.NomenclatureBatches)q.From.Add(typeof(G.NomenclatureBatches), "b");
            return q;
        }

        [Fact]
        public void Query_WithSourcesJoinsUnionCteAndTempTable_GivesSqlAndSurvivesXml()
        {
            SelectQuery q = NewQuery(out var sql, out var n, out var b);
            q.Columns.Add(n.Name, "Name");
            q.Columns.Add(b.Number, "Number");
            q.Joins.Add(n.InnerJoin(b).On(new Condition().EqualTo(n.ID, b.NomenclatureID)));
            q.Where.EqualTo(n.ID, sql.Parameters.Add("ID", PropertyType.Identifier));
            q.Where.IsNull(b.Comment);
            q.OrderBy.Add(q.Columns[0], SortOrder.Descending);

            SelectQuery q2 = sql.CreateQuery();
            var n2 = (G.Nomenclature)q2.From.Add(typeof(G.Nomenclature), "n2");
            q2.Columns.Add(n2.Name, "Name");
            q2.Columns.Add(n2.Code, "Number");
            sql.Add(q2, UnionType.UnionAll);

            Cte cte = sql.With.Add("Codes");
            CteQueryDef def = cte.CreateQueryDef();
            var n3 = (G.Nomenclature)def.From.Add(typeof(G.Nomenclature), "n3");
            def.Columns.Add(Expression.Max(n3.Code), "Code");
            cte.Add(def);

            TempTable tt = sql.TempTables.AddWithQuery("#ids");
            var n4 = (G.Nomenclature)tt.FirstQuery.From.Add(typeof(G.Nomenclature), "n4");
            tt.FirstQuery.Columns.Add(n4.ID, "ID");

            string text = sql.ToSql(null);
            Assert.Contains("create table #ids", text);
            Assert.Contains("Codes", text);
            Assert.Contains("INNER JOIN", text);
            Assert.Contains("[General.NomenclatureBatches]", text);
            Assert.Contains("@ID", text);
            Assert.Contains("UNION ALL", text.ToUpperInvariant());
            Assert.Contains("drop table #ids", text);

            SqlQuery loaded = SqlQuery.LoadFromXml(sql.SaveToXml());
            Assert.Equal(text, loaded.ToSql(null));
        }

        [Theory]
        [InlineData(JoinType.Inner, "INNER JOIN")]
        [InlineData(JoinType.Left, "LEFT JOIN")]
        [InlineData(JoinType.Right, "RIGHT JOIN")]
        [InlineData(JoinType.FullOuter, "FULL OUTER JOIN")]
        public void Join_OfEachKind_RendersItsKeywordAndCondition(JoinType kind, string keyword)
        {
            SelectQuery q = NewQuery(out var sql, out var n, out var b);
            q.Columns.Add(n.Name, "Name");
            var on = new Condition().EqualTo(n.ID, b.NomenclatureID);
            Join j = kind == JoinType.Inner ? n.InnerJoin(b).On(on)
                : kind == JoinType.Left ? n.LeftJoin(b).On(on)
                : kind == JoinType.Right ? n.RightJoin(b).On(on)
                : n.FullOuterJoin(b).On(on);

            q.Joins.Add(j);

            Assert.Equal(kind, j.JoinType);
            string text = sql.ToSql(null);
            Assert.Contains(keyword, text);
            Assert.Contains("[n].[ID]", text);
            Assert.Contains("[b].[NomenclatureID]", text);
        }

        [Fact]
        public void Parameters_BindByNameAndRefuseRemovalWhileUsed()
        {
            SelectQuery q = NewQuery(out var sql, out var n, out _);
            q.Columns.Add(n.Name, "Name");
            QueryParameter p = sql.Parameters.Add("Code", PropertyType.Text);
            q.Where.EqualTo(n.Code, p);
            p.Value = "O'Brien";

            Assert.Contains("@Code", sql.ToSql(null));
            Assert.Equal(new object[] { "@Code", "O'Brien" }, sql.GetParameterArray());
            // Without parameters the value is written inline as a quoted text literal.
            Assert.Contains("'O''Brien'", sql.GetParameterlessSql(null));
            Assert.Throws<InvalidOperationException>(() => sql.Parameters.Remove(p));
            // A parameter of another query cannot be used in this one.
            QueryParameter foreign = SqlQuery.CreateWithQuery().Parameters.Add("X", PropertyType.Text);
            Assert.ThrowsAny<Exception>(() => q.Where.EqualTo(n.Name, foreign));
        }

        [Fact]
        public void DecimalParameter_ComparesWithAnIntegerColumn()
        {
            SelectQuery q = NewQuery(out var sql, out var n, out _);
            q.Columns.Add(n.Name, "Name");

            q.Where.GreaterThan(n.ID, sql.Parameters.Add("Min", PropertyType.Decimal));

            Assert.Contains("@Min", sql.ToSql(null));
        }

        [Fact]
        public void NestedUnion_KeepsItsQueriesInOrderAndChecksColumnCount()
        {
            SelectQuery q = NewQuery(out var sql, out var n, out _);
            q.Columns.Add(n.Name, "Name");

            SelectQueryNestedUnion nested = sql.AddUnion(UnionType.Union);
            SelectQuery inner1 = sql.CreateQuery();
            var a = (G.Nomenclature)inner1.From.Add(typeof(G.Nomenclature), "a");
            inner1.Columns.Add(a.Code, "Name");
            nested.Add(inner1);
            SelectQuery inner2 = sql.CreateQuery();
            var c = (G.Nomenclature)inner2.From.Add(typeof(G.Nomenclature), "c");
            inner2.Columns.Add(c.Notation, "Name");
            nested.Add(inner2, UnionType.Except);

            Assert.Equal(3, sql.QueryCount);
            string text = sql.ToSql(null);
            Assert.True(text.IndexOf("[a].[Code]") < text.IndexOf("[c].[Notation]"));
            Assert.Contains("EXCEPT", text.ToUpperInvariant());

            SelectQuery wide = sql.CreateQuery();
            var w = (G.Nomenclature)wide.From.Add(typeof(G.Nomenclature), "w");
            wide.Columns.Add(w.Code, "A");
            wide.Columns.Add(w.Name, "B");
            Assert.ThrowsAny<Exception>(() => nested.Add(wide));
        }
    }
}
