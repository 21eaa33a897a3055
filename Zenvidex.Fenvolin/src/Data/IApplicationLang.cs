/*
 * Dual COM interface for localisation: a read-write culture name and string lookup by id. It also
 * registers and unregisters string tables by assembly and table name, and loads or saves database
 * resources as an XML string.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	[Guid("2A5BDEC2-570C-4b2f-860F-A2DF9823C6AF")]
	public interface IApplicationLang
	{
		string CultureName
		{
			get;
			set;
		}

		string GetResourceString(string stringId);

		bool RegisterStringTable(string assembly, string tableName);

		bool UnregisterStringTable(string assembly, string tableName);

		string GetDatabaseResources();

		void SaveDatabaseResources(string xml);
	}
}
