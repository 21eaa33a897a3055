/*
 * Adds a typed column to a DataTable and returns the table so calls can be chained.
 */
using System.Data;


namespace Zenvidex.Fenvolin.Tools
{
    public static class DataTableExtensions
    {
        public static DataTable AddColumn<T>(this DataTable dataTable, string columnName)
        {
            dataTable.Columns.Add(columnName, typeof(T));
            return dataTable;
        }
    }
}
