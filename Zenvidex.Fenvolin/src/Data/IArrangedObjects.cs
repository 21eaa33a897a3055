/*
 * Folder-arranged list: current and root folder ids, folder field names, and adding references by
 * id.
 */
namespace Zenvidex.Fenvolin.Data
{
	public interface IArrangedObjects
	{
		bool FullPath
		{
			get;
		}

		long CurrentFolderId
		{
			get;
		}

		long FolderRootId
		{
			get;
		}

		string[] GetFolderFieldsName();

		BizObject AddReference(long objectId);
	}
}
