/*
 * Where a file's data is kept: the IsExternal flag, true for a file stored outside the database.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public sealed class StorageProperty : BoolFieldProperty
	{
		public StorageProperty(BizObject item) : base(item)
		{
		}

		public StorageType AsStorageType => AsBoolean ? StorageType.External : StorageType.Database;

	}
}
