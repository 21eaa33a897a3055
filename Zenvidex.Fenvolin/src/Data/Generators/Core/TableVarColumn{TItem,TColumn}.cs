/*
 * Binds a column's name and value function to the CLR type given as TColumn, which ColumnType
 * reports. The value function returns object and is stored exactly as given.
 */
using System;
using System.Runtime.CompilerServices;
using Debug = System.Diagnostics.Debug;

namespace Zenvidex.Fenvolin.Data.Generators.Core
{
    internal sealed class TableVarColumn<TItem, TColumn> : TableVarColumn<TItem>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableVarColumn(string columnName, Func<TItem, object> getColumnValue)
        {
            this.ColumnName = columnName;
            this.GetColumnValue = getColumnValue;
        }

        public override Type ColumnType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return typeof(TColumn); }
        }
    }
}
