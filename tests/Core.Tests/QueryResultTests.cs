using System.Linq;
using Xunit;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using G = Zenvidex.Fenvolin.QB.Schema.General;

namespace Core.Tests
{
	/// <summary>The data lists that show an ad-hoc query's result make one field a column when they are prepared.</summary>
	public class QueryResultTests
	{
		// A tree-shaped query (ID, ParentID, level, caption) whose level is a smallint.
		static SqlQuery TreeQuery()
		{
			SelectQuery q = SqlQuery.CreateSelectQuery();
			var sql = (SqlQuery)q;
			var n = (G.Nomenclature)q.From.Add(typeof(G.Nomenclature), "n");
			q.Columns.Add(n.ID, "ID");
			q.Columns.Add(n.ID, "ParentID");
			q.Columns.Add(Expression.Cast(n.ID, PropertyType.SmallInt), "Level");
			q.Columns.Add(n.Name, "Name");
			sql.Columns[0].PropertyRole = PropertyRole.ID;
			sql.Columns[1].PropertyRole = PropertyRole.ParentID;
			sql.Columns[2].PropertyRole = PropertyRole.HierarchyLevel;
			sql.Columns[3].PropertyRole = PropertyRole.Caption;
			return sql;
		}

		[Fact]
		public void Prepare_MakesAFieldOfEachColumnIncludingASmallInt()
		{
			foreach (BizObjectList data in new BizObjectList[] { new QueryTreeData(new Application(), null, TreeQuery()), new QueryData(new Application(), null, TreeQuery()) })
			{
				// The fields are made before the SQL text, which needs a connection that is not here.
				Assert.Throws<NotConnectedException>(() => data.Prepare());

				Assert.Equal(new[] { "ID", "ParentID", "Level", "Name" }, data.PropertyDefs.Select(d => d.Name));
				Assert.Equal(PropertyType.SmallInt, data.PropertyDefs["Level"].PropertyType);
			}
		}
	}
}
