/*
 * Base list of message folders that supplies the SQL for saving, removing and reloading a single
 * folder. The query deciding which folders to show is left to a derived class. Created sets the
 * insert, update, delete and refresh statements, and the getters expose the column definitions by
 * name.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;
	using Zenvidex.Fenvolin;
	
	
	[ComVisible(false)]
	[Caption("Fenvolin_Messages_Folders")]
	public abstract class MessageFoldersBase : TreeObjectList<MessageFolder>, IMessageFolders
	{
		#region Properties
		
		public PropertyDef ID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["ID"];
			}
		}
		
		public PropertyDef ParentID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["ParentID"];
			}
		}
		
		public PropertyDef SortOrder
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["SortOrder"];
			}
		}
		
		public PropertyDef TreeLevel
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["TreeLevel"];
			}
		}
		
		public PropertyDef FullPath
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["FullPath"];
			}
		}
		
		public PropertyDef Name
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["Name"];
			}
		}
		
		public PropertyDef IsSystem
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["IsSystem"];
			}
		}
		
		public PropertyDef FolderType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["FolderType"];
			}
		}
		
		#endregion
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			base.Created();
			// Stores the folder for @UserID. TreeLevel and FullPath are not written here, so
			// RefreshSQL reads them back after the insert.
			this.InsertSQL = @"insert into Messages.MessageFolders (IsSystem, UserID, ParentID, Name, SortOrder, FolderType)
values (@IsSystem, @UserID, @ParentID, @Name, @SortOrder, @FolderType)";
			// Changes only parent, name, order and type, never IsSystem or the owning user, and
			// only while the row's ChangeTrackingVersion still matches; the new version is the old
			// one plus one.
			this.UpdateSQL = @"update Messages.MessageFolders
set ParentID = @ParentID, Name = @Name, SortOrder = @SortOrder, FolderType = @FolderType
where ID = @OldID and ChangeTrackingVersion = @OldChangeTrackingVersion
select ChangeTrackingVersion = @ChangeTrackingVersion + 1";
			// Walks the folder's direct children with a local cursor and runs
			// Messages.spMessageFolder_q on each. It then removes the folder's message links, and
			// deletes the folder row itself only after its children and links have been handled.
			this.DeleteSQL = @"declare @messageFolderId int = @ID
declare @subFolderId int
declare cur cursor fast_forward local
for select ID
from Messages.MessageFolders
where ParentID = @messageFolderId

open cur

fetch next from cur into @subFolderId
while @@fetch_status = 0
begin
    exec Messages.spMessageFolder_q @subFolderId
    fetch next from cur into @subFolderId
end

close cur
deallocate cur

delete from Messages.MessageFolderMessages where MessageFolderID = @messageFolderId
delete from Messages.MessageFolders where ID = @messageFolderId";
			// Reloads one folder by ID, including TreeLevel and FullPath, which the insert and
			// update never set.
			this.RefreshSQL = @"select ID, ParentID, SortOrder, TreeLevel, FullPath, Name, IsSystem, FolderType
from Messages.MessageFolders
where ID = @ID";
		}
		
		#region Методы generis
		
		/// <summary>
		/// Protected, so only derived lists such as MessageFolders can be created.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected MessageFoldersBase()
		{
		}
		
		#endregion
	}
}
