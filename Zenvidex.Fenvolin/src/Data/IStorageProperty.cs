/*
 * An IProperty whose value is also readable as a StorageType.
 */
namespace Zenvidex.Fenvolin.Data {
	public interface IStorageProperty : IProperty {
		StorageType		AsStorageType { get; }
	}
}
