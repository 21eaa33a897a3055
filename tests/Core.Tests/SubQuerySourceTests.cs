using Xunit;
using Zenvidex.Fenvolin.QB;
using G = Zenvidex.Fenvolin.QB.Schema.General;

namespace Core.Tests
{
    public class SubQuerySourceTests
    {
        [Fact]
        public void NestedSubQuery_UsesTheNearerSourceOfTheSameName()
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();
            ExpressionQuery sq1 = q.CreateSubQuery();
            var n1 = (G.Nomenclature)sq1.From.Add(typeof(G.Nomenclature), "n");
            var n0 = (G.Nomenclature)q.From.Add(typeof(G.Nomenclature), "n");
            q.Columns.Add(n0.Name, "Name");
            sq1.Columns.Add(n1.ID, "ID");
            ExpressionQuery sq2 = sq1.CreateSubQuery();
            var b = (G.NomenclatureBatches)sq2.From.Add(typeof(G.NomenclatureBatches), "b");
            sq2.Columns.Add(b.ID, "ID");
            sq2.Where.EqualTo(b.NomenclatureID, n1.ID);
            sq1.Where.Exists(sq2.RootUnion);
            q.Where.Exists(sq1.RootUnion);

            Assert.Contains("[b].[NomenclatureID] = [n].[ID]", ((SqlQuery)q).ToSql(null));
        }
    }
}
