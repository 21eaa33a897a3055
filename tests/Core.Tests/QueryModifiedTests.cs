using System;
using Xunit;
using Zenvidex.Fenvolin.QB;
using G = Zenvidex.Fenvolin.QB.Schema.General;

namespace Core.Tests
{
    public class QueryModifiedTests
    {
        [Fact]
        public void ClearingTopAndFilteringAClone_MarkTheQueryModified()
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();
            var sql = (SqlQuery)q;
            var n = (G.Nomenclature)q.From.Add(typeof(G.Nomenclature), "n");
            q.Columns.Add(n.Name, "Name");
            q.Where.EqualTo(n.Code, "A");
            q.SetTop(5, TopType.Records);
            sql.ModifiedInternal = false;

            q.SetTop(null, TopType.Records);
            Assert.True(sql.ModifiedInternal);

            SqlQuery clone = sql.Clone();
            clone.ModifiedInternal = false;
            var cn = (G.Nomenclature)clone.FirstQuery.From[0];
            clone.FirstQuery.Where.EqualTo(cn.Name, "B");
            Assert.True(clone.ModifiedInternal);
            var other = (G.Nomenclature)SqlQuery.CreateSelectQuery().From.Add(typeof(G.Nomenclature), "x");
            Assert.Throws<InvalidOperationException>(() => clone.FirstQuery.Where.EqualTo(other.Name, "C"));
        }
    }
}
