/*
 * Exposes to COM a file link as file id and link type properties.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;

	[ComVisible(true)]
	public interface ILinkedFile {
		IProperty	FileID { get; }
		IProperty	LinkTypeID { get; }
	}
}
