/*
 * Shows a nested union as a UNION node and passes each member on, labelled with its kind and its
 * position among members of that kind.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class SelectQueryNestedUnionUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var union = (SelectQueryNestedUnion) obj;
            SetCaption("UNION");

            // Unions and queries are counted separately. For example, the members query, union,
            // query are labelled Query 0, Union 0, Query 1.
            var subQueriesCount = 0;
            var unionsCount = 0;
            foreach (var item in union)
            {
                if (item is SelectQueryNestedUnion subUnion)
                {
                    UpdateObject(subUnion, $"Union {unionsCount++}");
                }
                else
                {
                    // Any member that is not a nested union must be a SelectQuery, or this cast
                    // throws InvalidCastException.
                    var subQuery = (SelectQuery) item;
                    UpdateObject(subQuery, $"Query {subQueriesCount++}");
                }
            }
        }
    }
}
