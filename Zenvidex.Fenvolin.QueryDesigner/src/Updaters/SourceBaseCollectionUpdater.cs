/*
 * Shows the FROM sources as a node captioned FROM, then passes each source in the collection to
 * UpdateObject in enumeration order.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class SourceBaseCollectionUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            SetCaption("FROM");

            foreach (var src in (SourceCollection) obj)
            {
                UpdateObject(src);
            }
        }
    }
}
