/*
 * Holds the sort items of a sortable query or union. Adds that name a column are turned into a
 * column position and range-checked, and adds that give only an expression sort in ascending
 * order. Every item then passes the base checks and the owner's own ORDER BY validation.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Translate = Zenvidex.Fenvolin.Data.Translate;

namespace Zenvidex.Fenvolin.QB;

[ComVisible(false)]
public class OrderByCollection : CollectionBase<OrderByItem, ISortable>
{
    private readonly ISortableEx _validator;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OrderByCollection(ISortable owner)
        : base(owner)
    {
        // The owner must also implement ISortableEx; otherwise this cast throws
        // InvalidCastException when the collection is built.
        _validator = (ISortableEx)(object)owner;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OrderByItem Add(IColumn column, SortOrder order)
    {
        if (column == null)
        {
            throw new ArgumentNullException("column", (string)(Translate)"Can not insert null column item.");
        }
        int columnIndex;
        // A query column is accepted only when its query belongs to a union that is this
        // collection's owner and that union holds exactly one query; its position is then taken
        // from that query's column list.
        if (column is QueryColumn queryColumn)
        {
            SelectQueryBase owner = queryColumn.Owner;
            UnionInfo unionInfo = ((IUnitable)owner).UnionInfo;
            if (unionInfo == null || unionInfo.Union != Owner || unionInfo.Union.QueryCount != 1)
            {
                throw new ArgumentException((string)(Translate)"This column can not be used in the OrderBy collection.Usually you can not use columns from SELECT query part of UNION or columns from DELETE/UPDATE/INSERT queries at all.", "column");
            }
            columnIndex = owner.Columns.IndexOf(queryColumn);
        }
        else
        {
            // Other columns are looked up directly in the owner's column list; a column that is
            // not found gives -1 and is rejected below.
            columnIndex = Owner.Columns.IndexOf(column);
        }
        if (columnIndex < 0)
        {
            throw new ArgumentException((string)(Translate)"This column is not a part of the SELECT query and can not be used in an ORDER BY clause.", "column");
        }
        return Add(columnIndex, order);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OrderByItem Add(int columnIndex, SortOrder order)
    {
        // Valid positions run from 0 to Count - 1, so with three columns, index 3 throws.
        if (columnIndex < 0 || columnIndex >= Owner.Columns.Count)
        {
            throw new Data.ArgumentOutOfRangeException("columnIndex", (Translate)"The specified index is outside the valid range of values.");
        }
        OrderByItem orderByItem = new OrderByItem(Owner, columnIndex, order);
        Add(orderByItem);
        return orderByItem;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OrderByItem Add(Expression expression)
    {
        return Add(expression, SortOrder.Ascending);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OrderByItem Add(Expression expression, SortOrder order)
    {
        if (expression == null)
        {
            throw new ArgumentNullException("expression", (string)(Translate)"Can not insert null expression item.");
        }
        OrderByItem orderByItem = new OrderByItem(Owner, expression, order);
        Add(orderByItem);
        return orderByItem;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnValidate(OrderByItem value)
    {
        base.OnValidate(value);
        // The owner sees the item only after the base checks have passed.
        _validator.OnOrderByItemValidate(value);
    }
}
