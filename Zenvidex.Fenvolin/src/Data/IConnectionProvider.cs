/*
 * Supplies the current SQL Server connection, or a cloned connection for a named database.
 */
using System.Data.SqlClient;

namespace Zenvidex.Fenvolin.Data
{
	internal interface IConnectionProvider
	{
		SqlConnection GetCurrentConnection();

		SqlConnection CloneConnection(string databaseName);
	}
}
