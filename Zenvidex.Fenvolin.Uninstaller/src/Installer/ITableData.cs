/*
 * A named table source that returns its rows and its column layout as DataTables, plus a Complete
 * call.
 */
using System.Data;

namespace Zenvidex.Fenvolin.Installer
{
	internal interface ITableData
	{
		string Name { get; }

		DataTable GetData();

		DataTable GetColumns();

		void Complete();
	}
}
