/*
 * SelectAll reads every row of a table whose columns equal the filter's values (passed as
 * parameters) and turns each row into an item through the given factory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Zenvidex.Fenvolin.Tools
{
	public static class SqlConnectionExtensions
	{
		public static IEnumerable<T> SelectAll<T>(this SqlConnection connection, string tableName,
			IDictionary<string, object> filter, Func<DataRow, T> create)
		{
			using (var command = connection.CreateCommand())
			{
				command.CommandText = "SELECT * FROM [" + tableName + "]";
				if (filter != null && filter.Count > 0)
				{
					command.CommandText += " WHERE " + string.Join(" AND ",
						filter.Keys.Select((name, i) => "[" + name + "] = @p" + i));
					int index = 0;
					foreach (var item in filter)
						command.Parameters.AddWithValue("@p" + index++, item.Value ?? DBNull.Value);
				}
				using (var adapter = new SqlDataAdapter(command))
				{
					var table = new DataTable();
					adapter.Fill(table);
					return table.Rows.Cast<DataRow>().Select(create).ToList();
				}
			}
		}
	}
}
