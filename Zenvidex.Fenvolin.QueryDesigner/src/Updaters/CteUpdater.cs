/*
 * Names a CTE node after the CTE, then visits its columns, then each member query or nested union.
 */
namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    using Zenvidex.Fenvolin.QB;

    internal class CteUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var cte = (Cte)obj;
            SetCaption(cte.Name);
            UpdateObject(cte.Columns);
            // Queries and unions are counted separately, so members query, union, query are
            // captioned query0, union0, query1.
            int index = 0;
            int unionIndex = 0;
            foreach (var item in cte)
            {
                if (item is CteQueryDefNestedUnion)
                {
                    UpdateObject((CteQueryDefNestedUnion)item, string.Format("union{0}", unionIndex++));
                }
                else
                {
                    var query = (CteQueryDef)item;
                    UpdateObject(query, string.Format("query{0}", index++));
                }
            }
        }
    }
}
