using System.Linq;
using Xunit;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QueryDesigner;
using G = Zenvidex.Fenvolin.QB.Schema.General;

namespace QueryDesigner.Tests
{
    public class QueryDesignerTests
    {
        [Fact]
        public void EditingAQuerysPartsInTheTree_ChangesItsSql()
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();
            var sql = (SqlQuery)q;
            var n = (G.Nomenclature)q.From.Add(typeof(G.Nomenclature), "n");
            var b = (G.NomenclatureBatches)q.From.Add(typeof(G.NomenclatureBatches), "b");
            q.Columns.Add(n.Name, "Name");
            q.Joins.Add(n.InnerJoin(b).On(new Condition().EqualTo(n.ID, b.NomenclatureID)));

            var tree = new QdTreeList(new Application());
            tree.Open();
            var updater = new QdTreeListUpdater(tree);
            updater.Update(sql);
            QdTreeItem joinNode = tree.Single(i => i.Object is Join);
            Assert.Contains(tree, i => i.Object is QueryColumn && i.ParentId.AsLongInt != -1);

            // Remove the join through its node, the way the designer's delete does.
            var remover = new ObjectRemover();
            Assert.True(remover.CanRemoveObject(joinNode.Object));
            remover.RemoveObject(joinNode.Object);

            // Insert a temporary table through the designer's inserter for the temp-table list.
            InsertInfo info = new ObjectInsert().GetInserters(sql.TempTables).Single();
            var inserter = (Zenvidex.Fenvolin.QueryDesigner.Insert.TempTableInserter)info.GetInserter();
            inserter.Name = "#ids";
            inserter.SetOwner(sql.TempTables);
            inserter.Do();

            updater.Update(sql);
            Assert.DoesNotContain(tree, i => i.Object is Join);
            Assert.Contains(tree, i => i.Object is TempTable);
            string text = sql.ToSql(null);
            Assert.DoesNotContain("INNER JOIN", text);
            Assert.Contains("#ids", text);
        }
    }
}
