/*
 * Converts the value of a table-valued parameter to a DataTable and back, and names the database
 * table type its rows belong to.
 */
using System.Data;

namespace Zenvidex.Fenvolin.Data.QueryBuilder.TableTypes
{
	/// <summary>
	/// Converts table-valued parameter rows to and from a data table
	/// </summary>
	internal interface ITableRowsSerializer
	{
		DataTable ToDataTable(object value);
		object FromDataTable(DataTable dataTable);

		string TableTypeName { get; }
	}
}
