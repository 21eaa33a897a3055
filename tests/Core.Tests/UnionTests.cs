using Xunit;
using Zenvidex.Fenvolin.QB;
using G = Zenvidex.Fenvolin.QB.Schema.General;

namespace Core.Tests
{
    public class UnionTests
    {
        static SelectQuery NewQuery(SqlQuery sql, string alias)
        {
            SelectQuery q = sql.CreateQuery();
            var n = (G.Nomenclature)q.From.Add(typeof(G.Nomenclature), alias);
            q.Columns.Add(n.Name, "Name");
            return q;
        }

        [Fact]
        public void RemovingAQueryAfterANestedUnion_KeepsTheSortOfTheFirstQuery()
        {
            SqlQuery sql = new SqlQuery();
            SelectQueryNestedUnion nested = sql.AddUnion(UnionType.Union);
            nested.Add(NewQuery(sql, "q1"));
            nested.Add(NewQuery(sql, "q2"));
            SelectQuery last = NewQuery(sql, "q3");
            sql.Add(last);
            sql.OrderBy.Add(0, SortOrder.Ascending);

            sql.Remove(last);

            Assert.Equal(1, sql.OrderBy.Count);
        }
    }
}
