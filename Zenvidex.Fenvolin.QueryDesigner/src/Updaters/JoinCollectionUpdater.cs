/*
 * Shows a join collection as a node captioned JOIN, then passes each join to UpdateObject in
 * enumeration order. An empty collection still gets the caption.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class JoinCollectionUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var joins = (JoinCollection) obj;
            SetCaption("JOIN");

            foreach (var join in joins)
            {
                UpdateObject(join);
            }
        }
    }
}
