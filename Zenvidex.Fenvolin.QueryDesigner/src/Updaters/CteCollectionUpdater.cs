/*
 * Names the CTE collection node and visits each CTE in it as a child, in collection order.
 */
namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    using Zenvidex.Fenvolin.QB;

    internal class CteCollectionUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var coll = (CteCollection)obj;
            SetCaption("CteCollection");
            foreach (var item in coll)
            {
                UpdateObject(item);
            }
        }
    }
}
