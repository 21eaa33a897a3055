/*
 * Shows an ORDER BY list and each of its items. An item that refers to a query column is captioned
 * with that column's name and adds no children. An expression item is captioned with the
 * expression's text and also passes the expression on.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class OrderByUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            SetCaption("ORDER BY");

            foreach (var item in (OrderByCollection) obj)
            {
                UpdateObject(item);
            }
        }
    }

    internal class OrderByItemUpdater : BaseUpdater
    {

        public override void UpdateStructure(object obj)
        {
            var item = (OrderByItem) obj;
            // A ByQueryColumn item depends on QueryColumnIndex being a valid position in its
            // owner's Columns. For example, index 2 gives the name of the third column.
            if (item.ByQueryColumn)
            {
                var index = item.QueryColumnIndex;
                var owner = item.Owner;
                var columnName = owner.Columns[index].Name;

                SetCaption(columnName);
            }
            else
            {
                var exp = item.Expression;
                SetCaption(exp.ToString());

                UpdateObject(exp);
            }
        }
    }
}
