/*
 * Dual COM interface for binary values: read the bytes, or save or load them through a named file.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Zenvidex.Fenvolin.Data
{
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	[Guid("B039F9EC-A53D-4b3b-80A1-FA113CC5435A")]
	public interface IBlobProperty
	{
		byte[] AsByteArray
		{
			get;
		}

		void SaveToFile(string FileName);

		void LoadFromFile(string FileName);
	}
}
