/*
 * Collects column descriptions for one item type and returns them as an array. Add returns the
 * builder itself so calls can be chained, and the array keeps the order of the Add calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Debug = System.Diagnostics.Debug;

namespace Zenvidex.Fenvolin.Data.Generators.Core
{
    internal sealed class TableVarColumnBuilder<TItem>
    {
        private readonly IList<TableVarColumn<TItem>> _items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableVarColumnBuilder()
        {
            this._items = new List<TableVarColumn<TItem>>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableVarColumnBuilder<TItem> Add<TColumn>(string columnName, Func<TItem, object> getColumnValueFunc)
        {
            // The type argument sets only the column type that is reported; the value function
            // still returns object.
            this._items.Add(new TableVarColumn<TItem, TColumn>(columnName, getColumnValueFunc));

            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableVarColumn<TItem>[] ToArray()
        {
            return this._items.ToArray();
        }
    }
}
