/*
 * Dual COM interface for one business object: property count, an indexer, and Refresh, Save,
 * Cancel and Delete with DispIds 1793 to 1797.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Zenvidex.Fenvolin.Data
{
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("8D8AD2F2-A42F-4283-B810-4A3E0FAD4D08")]
	[ComVisible(true)]
	public interface IBizObject
	{
		[DispId(1793)]
		int Count
		{
			get;
		}

		/// <summary>
		/// DispId 0 makes the indexer the default member, so COM callers can index the object
		/// directly.
		/// </summary>
		[DispId(0)]
		IProperty this[object index]
		{
			get;
		}

		[DispId(1796)]
		void Refresh();

		[DispId(1794)]
		void Save();

		[DispId(1795)]
		void Cancel();

		[DispId(1797)]
		void Delete();
	}
}
