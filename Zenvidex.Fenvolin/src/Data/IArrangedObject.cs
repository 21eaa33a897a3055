/*
 * Object in a folder tree that can be moved to another folder by id.
 */
namespace Zenvidex.Fenvolin.Data
{
	public interface IArrangedObject
	{
		void ChangeFolder(long newFolderId);
	}
}
