/*
 * Describes one column of a table variable: its name, its CLR type, and a function that extracts
 * the column's value from an item. ColumnType is abstract, so the type comes from the generic
 * subclass while callers handle columns of every type through this single base.
 */
using System;
using System.Runtime.CompilerServices;
using Debug = System.Diagnostics.Debug;

namespace Zenvidex.Fenvolin.Data.Generators.Core
{
    internal abstract class TableVarColumn<TItem>
    {
        private string _columnName;
        public string ColumnName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._columnName; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { this._columnName = value; }
        }

        public abstract Type ColumnType { get; }

        private Func<TItem, object> _getColumnValue;
        public Func<TItem, object> GetColumnValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._getColumnValue; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { this._getColumnValue = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected TableVarColumn()
        {
        }
    }
}
