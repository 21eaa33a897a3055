/*
 * Shows a SQL query's columns as a Columns node. Each column becomes a leaf that is captioned with
 * the column's name and adds no children.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class SqlQueryColumnsUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            SetCaption("Columns");

            var cols = (SqlQueryColumnCollection) obj;

            // The loop runs by index from 0 to Count - 1, so columns keep collection order. An
            // empty collection leaves only the caption.
            for (int i = 0; i < cols.Count; i++)
            {
                UpdateObject(cols[i]);
            }
        }
    }

    internal class SqlQueryColumnUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var col = (SqlQueryColumn) obj;
            SetCaption(col.Name);
        }
    }
}
