/*
 * Dual COM interface for a business object list: caption, property definitions, active flag,
 * count, owner caption, and Open, Close and Refresh, with DispIds numbered from 1537.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Zenvidex.Fenvolin.Data
{
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	[Guid("1E83AC21-DA0F-4a45-B2FD-3D398B5BBBCA")]
	public interface IBizObjectList
	{
		[DispId(1537)]
		string Caption
		{
			get;
		}

		[DispId(1543)]
		IPropertyDefList PropertyDefs
		{
			get;
		}

		[DispId(1541)]
		bool IsActive
		{
			get;
		}

		[DispId(1542)]
		int Count
		{
			get;
		}

		/// <summary>
		/// DispId 0 makes positional access the default member.
		/// </summary>
		[DispId(0)]
		IBizObject this[int index]
		{
			get;
		}

		[DispId(1544)]
		string OwnerCaption
		{
			get;
		}

		[DispId(1538)]
		void Open();

		[DispId(1539)]
		void Close();

		[DispId(1540)]
		void Refresh();
	}
}
