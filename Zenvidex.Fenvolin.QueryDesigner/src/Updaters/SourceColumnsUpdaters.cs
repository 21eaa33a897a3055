/*
 * Shows a source's columns as a Columns node. Each column becomes a leaf that is captioned with
 * the column's name and has no children.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class SourceColumnCollectionUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            SetCaption("Columns");

            var cols = (SourceColumnCollection) obj;

            // The columns are visited by index from 0 to Count - 1, so they keep collection order.
            // An empty collection adds no child nodes.
            for (int i = 0; i < cols.Count; i++)
            {
                UpdateObject(cols[i]);
            }
        }
    }

    internal class SourceColumnUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var col = (SourceColumn) obj;
            SetCaption(col.Name);
        }
    }
}
