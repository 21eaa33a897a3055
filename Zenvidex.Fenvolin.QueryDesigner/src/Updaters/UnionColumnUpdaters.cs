/*
 * Shows a union's columns as a Columns node. Each column becomes a leaf captioned with its name
 * and adds no children of its own.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class UnionColumnCollectionUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            SetCaption("Columns");

            var cols = (UnionColumnCollection) obj;

            // Visiting by index from 0 to Count - 1 keeps the collection's order. An empty
            // collection adds no child nodes.
            for (int i = 0; i < cols.Count; i++)
            {
                UpdateObject(cols[i]);
            }
        }
    }

    internal class UnionColumnUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var col = (UnionColumn) obj;
            SetCaption(col.Name);
        }
    }
}
