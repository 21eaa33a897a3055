/*
 * Shows a GROUP BY list as a node captioned GROUP BY, then passes every item to UpdateObject in
 * enumeration order. An empty list still gets the caption.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class GroupByCollectionUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var list = (GroupByCollection) obj;
            SetCaption("GROUP BY");

            foreach (var item in list)
            {
                UpdateObject(item);
            }
        }
    }
}
