/*
 * Shows a select query as a Query node whose children are its columns, GROUP BY, joins, FROM and
 * WHERE parts. The column collection is shown as a Columns node, and each column is a leaf
 * captioned with its name.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class SelectQueryUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            SetCaption("Query");

            var query = (SelectQuery) obj;
            UpdateObject(query.Columns);
            UpdateObject(query.GroupBy);
            UpdateObject(query.Joins);

            // From and Where are passed together with the texts FROM and WHERE. The three parts
            // above are passed without any text.
            UpdateObject(query.From, "FROM");
            UpdateObject(query.Where, "WHERE");
        }
    }

    internal class SelectQueryColumnsUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            SetCaption("Columns");

            var cols = (QueryColumnCollection) obj;

            // The columns are visited by index, from 0 to Count - 1, so they appear in collection
            // order. An empty collection leaves only the Columns caption.
            for (int i = 0; i < cols.Count; i++)
            {
                UpdateObject(cols[i]);
            }
        }
    }

    internal class SelectQueryColumnUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var col = (QueryColumn) obj;
            SetCaption(col.Name);
        }
    }
}
