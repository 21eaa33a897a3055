/*
 * Shows a query's temp tables under a TEMP TABLES node. Each temp table is captioned with its
 * name. It passes on its columns, ORDER BY, indexes and WITH part, then its member queries and
 * unions.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class TempTablesUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            SetCaption("TEMP TABLES");

            var tempTables = (TempTableCollection) obj;
            foreach (var tempTable in tempTables)
            {
                UpdateObject(tempTable);
            }
        }
    }

    internal class TempTableUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var tempTable = (TempTable) obj;
            SetCaption(tempTable.Name);

            UpdateObject(tempTable.Columns);
            UpdateObject(tempTable.OrderBy);
            UpdateObject(tempTable.Indexes);
            // With is the only part passed with a text, WITH. The other parts above are passed
            // without one.
            UpdateObject(tempTable.With, "WITH");

            // Unions and plain queries are numbered by separate counters, just as in the SQL query
            // view. For example, the members union, union, query give Union 0, Union 1, Query 0.
            var subQueriesCount = 0;
            var unionsCount = 0;
            foreach (var item in tempTable)
            {
                if (item is SelectQueryNestedUnion subUnion)
                {
                    UpdateObject(subUnion, $"Union {unionsCount++}");
                }
                else
                {
                    // A member that is not a nested union must be a SelectQuery, or this cast
                    // throws InvalidCastException.
                    var subQuery = (SelectQuery) item;
                    UpdateObject(subQuery, $"Query {subQueriesCount++}");
                }
            }
        }
    }
}
