/*
 * Visitor that passes QueryParameter nodes to the given action; for a SqlQuery it walks only that
 * query's temp tables.
 */
using System;

namespace Zenvidex.Fenvolin.QB
{
    internal class QueryParameterVisitor : GenericVisitor<QueryParameter>
    {
        public QueryParameterVisitor(Action<QueryParameter> parameterAction)
            : base(parameterAction, true)
        {
        }

        public void Visit(SqlQuery exQuery)
        {
            foreach (var table in exQuery.TempTables)
            {
                // Each table accepts this same visitor.
                table.Accept(this);
            }
        }
    }
}
