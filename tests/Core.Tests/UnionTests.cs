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

        [Fact]
        public void UnionSource_ClosesEveryFilledNestedLevel()
        {
            SqlQuery sql = new SqlQuery();
            sql.Add(NewQuery(sql, "q1"));
            SelectQueryNestedUnion outer = sql.AddUnion(UnionType.Union);
            outer.Add(NewQuery(sql, "q2"));
            SelectQueryNestedUnion inner = outer.AddUnion(UnionType.Union);
            inner.Add(NewQuery(sql, "q3"));
            inner.Add(NewQuery(sql, "q4"));
            sql.Add(NewQuery(sql, "q5"));

            SelectQuery owner = SqlQuery.CreateSelectQuery();
            UnionSource source = UnionSource.FromSqlQuery(owner, sql, "u");

            Assert.Equal(3, source.Union.Count);
            Assert.Equal(2, ((SourceQueryNestedUnion)source.Union[1]).Count);
        }

        [Fact]
        public void WrapperLookup_OfAUnionColumnNotYetWrapped_GivesFalse()
        {
            SqlQuery sql = new SqlQuery();
            sql.Add(NewQuery(sql, "q1"));
            var wrappers = new WrapperCollection<SqlQueryColumn, UnionColumn>(sql.InnerColumns);

            Assert.False(wrappers.TryGetValue("Name", out _));
        }
    }
}
