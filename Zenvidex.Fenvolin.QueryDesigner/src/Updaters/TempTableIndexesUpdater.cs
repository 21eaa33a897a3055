/*
 * Shows a temp table's indexes under an INDEXES node. Each index is captioned with its name and
 * passes its own column collection on as a child.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class TempTableIndexCollectionUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            SetCaption("INDEXES");

            var indexes = (TempTableIndexCollection) obj;

            // Indexes are passed on in enumeration order. An empty collection still shows the
            // INDEXES caption.
            foreach (var index in indexes)
            {
                UpdateObject(index);
            }
        }
    }

    internal class TempTableIndexUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var index = (TempTableIndex) obj;
            SetCaption(index.Name);

            UpdateObject(index.Columns);
        }
    }
}
