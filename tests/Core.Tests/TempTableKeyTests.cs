using Xunit;
using Zenvidex.Fenvolin.QB;
using G = Zenvidex.Fenvolin.QB.Schema.General;

namespace Core.Tests
{
    public class TempTableKeyTests
    {
        [Fact]
        public void RemovingTheKeyColumn_DropsThePrimaryKey()
        {
            SqlQuery sql = SqlQuery.CreateWithQuery();
            TempTable tt = sql.TempTables.AddWithQuery("#ids");
            var n = (G.Nomenclature)tt.FirstQuery.From.Add(typeof(G.Nomenclature), "n");
            tt.FirstQuery.Columns.Add(n.ID, "ID");
            tt.FirstQuery.Columns.Add(n.Code, "Code");
            tt.SetPrimaryKey(tt.Columns["Code"]);

            tt.FirstQuery.Columns.RemoveAt(1);

            Assert.Null(tt.PrimaryKey);
            Assert.DoesNotContain("Code", tt.ToString());
        }
    }
}
