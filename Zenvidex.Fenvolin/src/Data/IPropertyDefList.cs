/*
 * COM list of property metadata. DispId 0 makes the indexer the default member, so late-bound
 * clients can write list(key).
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;
	using Tools;

	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	[Guid("5AE5EC13-5722-4326-AA17-37A917254DD7")]
	public interface IPropertyDefList {
		[DispId(769)]
		int Count { get; }
		[DispId(0)]
		IPropertyDef this[object index] { get; }
	}
}
