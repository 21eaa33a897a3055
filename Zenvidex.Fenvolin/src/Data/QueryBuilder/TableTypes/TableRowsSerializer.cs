/*
 * Generic base that builds a DataTable from a T[] and rebuilds a T[] from such a table; subclasses
 * supply the columns, the per-row conversion and the table-type name. The table is always named
 * after T's full name, and reading rejects any other name. That naming ties these tables to the
 * registry keys in TableQueryParameterExtensions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.QueryBuilder.TableTypes
{
    internal abstract class TableRowsSerializer<T> : ITableRowsSerializer
        where T : ITableParameterRow, new()
    {
        protected abstract IDictionary<string, Type> GetColumns();

        protected abstract T FromDataRow(DataRow row);

        protected abstract object[] ToValueArray(T row);

        private DataTable ToDataTable(T[] rows)
        {
            var dataTable = new DataTable(TableName);

            foreach (var column in GetColumns())
            {
                dataTable.Columns.Add(column.Key, column.Value);
            }

            foreach (var row in rows)
            {
                // Rows.Add matches values to columns by position, so ToValueArray must list values
                // in the order GetColumns yields the columns.
                dataTable.Rows.Add(ToValueArray(row));
            }

            return dataTable;
        }

        private T[] FromDataTable(DataTable dataTable)
        {
            // A mismatched name throws NotSupportedException; an empty table yields an empty
            // array.
            if (dataTable.TableName != TableName)
            {
                throw new NotSupportedException($"Expected table name '{TableName}', got {dataTable.TableName}.");
            }

            var rows = new Collection<T>();

            foreach (DataRow row in dataTable.Rows)
            {
                rows.Add(FromDataRow(row));
            }

            return rows.ToArray();
        }

        DataTable ITableRowsSerializer.ToDataTable(object value)
        {
            // A value that is not exactly a T[] throws InvalidCastException here.
            return ToDataTable((T[])value);
        }

        object ITableRowsSerializer.FromDataTable(DataTable dataTable)
        {
            return FromDataTable(dataTable);
        }

        public string TableName => typeof(T).FullName;

        public System.Type RowArrayType => typeof(T[]);

        public abstract string TableTypeName { get; }
    }
}
