/*
 * Non-generic base so any bulk generator can be saved through SaveAll.
 */
namespace Zenvidex.Fenvolin.Data
{
	public interface IBulkGenerator
	{
		void SaveAll();
	}
}
