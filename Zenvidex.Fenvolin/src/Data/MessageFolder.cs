/*
 * Models one message folder as a node in a tree, holding its parent, order among siblings, depth,
 * full path, name, type and a system flag. The constructor creates the field properties, and
 * read-only getters expose them with attributes for database field, role and default. A system
 * folder is locked. The per-property edit check, AllowEdit and AllowDelete all return false for it
 * before the base class is asked, so it cannot be renamed, moved or removed through this object.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;
	using Zenvidex.Fenvolin;
	
	
	[ComVisible(false)]
	[Caption("Fenvolin_Messages_Folder")]
	public sealed class MessageFolder : TreeObject, IMessageFolder
	{
		/// <summary>
		/// Assigned only in the constructor, so each getter always returns the same property
		/// instance.
		/// </summary>
		private readonly IdentityFieldProperty id;
		private readonly IdFieldProperty parentId;
		private readonly IntFieldProperty sortOrder;
		private readonly IntFieldProperty treeLevel;
		private readonly StringFieldProperty fullPath;
		private readonly StringFieldProperty name;
		private readonly BoolFieldProperty isSystem;
		private readonly MessageFolderTypeFieldProperty folderType;
		
		#region Properties
		
		[IsKeyProperty]
		[PropertyRole(PropertyRole.ID)]
		[ObjectType(SystemObjectTypes.MessageFolders)]
		[Caption("Fenvolin_IDSTRING")]
		[FieldName("ID")]
		[IsRequired]
		[Generator("object_gen")]
		[Description("Fenvolin_IDSTRING")]
		public IdentityFieldProperty ID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.id;
			}
		}
		
		/// <summary>
		/// Starts at -1 and stays editable on insert and on edit, so a folder's parent can be
		/// changed after it is created.
		/// </summary>
		[PropertyRole(PropertyRole.ParentID)]
		[FieldName("ParentID")]
		[IsRequired]
		[DefaultValue(-1)]
		[Description("Fenvolin_ParentID")]
		[Caption("Fenvolin_ParentID")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[ObjectType(SystemObjectTypes.MessageFolders)]
		public IdFieldProperty ParentID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.parentId;
			}
		}
		
		[FieldName("SortOrder")]
		[PropertyRole(PropertyRole.OrderNumber)]
		[IsRequired]
		[Caption("Fenvolin_SortOrder")]
		[Description("Fenvolin_SortOrder")]
		public IntFieldProperty SortOrder
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.sortOrder;
			}
		}
		
		/// <summary>
		/// TreeLevel and FullPath are never written by the list's insert or update statements; they
		/// only come back through the refresh query.
		/// </summary>
		[PropertyRole(PropertyRole.HierarchyLevel)]
		[Description("Fenvolin_Level")]
		[FieldName("TreeLevel")]
		[IsRequired]
		[Caption("Fenvolin_Level")]
		public IntFieldProperty TreeLevel
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.treeLevel;
			}
		}
		
		[Description("Fenvolin_FullPath")]
		[FieldName("FullPath")]
		[IsRequired]
		[Caption("Fenvolin_FullPath")]
		public StringFieldProperty FullPath
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.fullPath;
			}
		}
		
		/// <summary>
		/// The caption role makes this name the text shown for the folder in the tree.
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("Name")]
		[PropertyRole(PropertyRole.Caption)]
		[IsRequired]
		[Description("Fenvolin_Name")]
		[Caption("Fenvolin_Name")]
		public StringFieldProperty Name
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.name;
			}
		}
		
		/// <summary>
		/// Defaults to false; when true it switches on all three edit checks below.
		/// </summary>
		[FieldName("IsSystem")]
		[DefaultValue(false)]
		[IsRequired]
		[Caption("Fenvolin_IsSystem")]
		[Description("Fenvolin_IsSystem")]
		public BoolFieldProperty IsSystem
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.isSystem;
			}
		}
		
		/// <summary>
		/// New folders get the default value "U" unless another type is set.
		/// </summary>
		[DefaultValue("U")]
		[Caption("Fenvolin_Messages_FolderType")]
		[FieldName("FolderType")]
		[Description("Fenvolin_Messages_FolderType")]
		[IsRequired]
		public MessageFolderTypeFieldProperty FolderType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.folderType;
			}
		}
		
		#endregion
		
		/// <summary>
		/// For a system folder every property is refused, regardless of the allow value passed in;
		/// only ordinary folders reach the base rule.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
		{
			if (this.IsSystem.AsBoolean)
			{
				return false;
			}
			return base.InternalPropAllowEdit(prop, allow);
		}
		
		/// <summary>
		/// The same system check at folder level, so editing is unavailable for a system folder
		/// before any single property is asked.
		/// </summary>
		public override bool AllowEdit
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (this.IsSystem.AsBoolean)
				{
					return false;
				}
				return base.AllowEdit;
			}
		}
		
		/// <summary>
		/// Deleting a system folder is refused here; the list's delete statement would otherwise
		/// also remove its subfolders and message links.
		/// </summary>
		public override bool AllowDelete
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (this.IsSystem.AsBoolean)
				{
					return false;
				}
				return base.AllowDelete;
			}
		}
		
		#region Методы generis
		
		/// <summary>
		/// Builds each field property with this folder as its owner.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MessageFolder()
		{
			this.id = new IdentityFieldProperty(this);
			this.parentId = new IdFieldProperty(this);
			this.sortOrder = new IntFieldProperty(this);
			this.treeLevel = new IntFieldProperty(this);
			this.fullPath = new StringFieldProperty(this);
			this.name = new StringFieldProperty(this);
			this.isSystem = new BoolFieldProperty(this);
			this.folderType = new MessageFolderTypeFieldProperty(this);
		}
		
		#endregion
	}
}
