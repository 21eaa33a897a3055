/*
 * Shows a whole SQL query as a Sql Query node. Its columns, parameters, ORDER BY, temp tables and
 * WITH part are passed on first. Then every member query or union is passed on, numbered the same
 * way as in the nested union view.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class SqlQueryUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            SetCaption("Sql Query");

            var query = (SqlQuery) obj;
            UpdateObject(query.Columns);
            UpdateObject(query.Parameters);
            UpdateObject(query.OrderBy);
            UpdateObject(query.TempTables);
            UpdateObject(query.With, "WITH");

            var subQueriesCount = 0;
            var unionsCount = 0;
            // Queries and unions have separate counters that start at 0. Any member that is not a
            // nested union is cast to SelectQuery, and the cast throws for any other type.
            foreach (var item in query)
            {
                if (item is SelectQueryNestedUnion subUnion)
                {
                    UpdateObject(subUnion, $"Union {unionsCount++}");
                }
                else
                {
                    var subQuery = (SelectQuery) item;
                    UpdateObject(subQuery, $"Query {subQueriesCount++}");
                }
            }
        }
    }
}
