/*
 * Names a nested union node and visits its members the same way CteUpdater does. Inner unions are
 * handled by this same shared updater instance.
 */
namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    using Zenvidex.Fenvolin.QB;

    internal class CteQueryDefNestedUnionUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var union = (CteQueryDefNestedUnion)obj;
            SetCaption("CteQueryDefNestedUnion");
            // The counters are local, so numbering restarts at zero in every union. Any member
            // that is not a nested union is cast to CteQueryDef, and any other type throws
            // InvalidCastException.
            int index = 0;
            int unionIndex = 0;
            foreach (var item in union)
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
