/*
 * Represents one link type record as a set of field properties owned by this object, and keeps its
 * default object type and default folder consistent through property events wired in the
 * constructor. Changing the object type clears a folder that no longer belongs to it. Setting a
 * folder is rejected if it falls outside the current type, and fills in the type from a query when
 * none is set. System link types refuse edit and delete, and new records get a fresh GUID.
 */
using System;
using System.Linq;
using Zenvidex.Fenvolin.Tools;
namespace Zenvidex.Fenvolin.Data 
{
	/// <summary>
	/// 連結類型
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[Caption("Fenvolin_LinkTypes_LinkType")]
	public sealed class LinkType : MultiArrangedObject, ILinkType
	{
		/// <summary>
		/// <see cref="Notation"/> 屬性定義。
		/// </summary>
		private readonly StringFieldProperty notation;
		/// <summary>
		/// <see cref="Comment"/> 屬性定義。
		/// </summary>
		private readonly StringFieldProperty comment;
		/// <summary>
		/// <see cref="IsUnique"/> 屬性定義。
		/// </summary>
		private readonly BoolFieldProperty isUnique;
		/// <summary>
		/// <see cref="IsSystem"/> 屬性定義。
		/// </summary>
		private readonly BoolFieldProperty isSystem;
		/// <summary>
		/// <see cref="DefaultObjectTypeID"/> 屬性定義。
		/// </summary>
		private readonly ObjectTypeLookupProperty defaultObjectTypeID;
		/// <summary>
		/// <see cref="DefaultObjectTypeName"/> 屬性定義。
		/// </summary>
		private readonly StringFieldProperty defaultObjectTypeName;
		/// <summary>
		/// <see cref="DefaultFolderID"/> 屬性定義。
		/// </summary>
		private readonly FolderLookupProperty defaultFolderID;
		/// <summary>
		/// <see cref="DefaultFolderName"/> 屬性定義。
		/// </summary>
		private readonly StringFieldProperty defaultFolderName;
		/// <summary>
		/// <see cref="UID"/> 屬性定義。
		/// </summary>
		private readonly StringFieldProperty uID;
		/// <summary>
		/// 建構函式。
		/// </summary>
		public LinkType()
		{
			// Each property is created with this object as its owner; the handlers are attached
			// only after all of them exist, since they read both DefaultFolderID and
			// DefaultObjectTypeID.
			this.notation = new StringFieldProperty(this);
			this.comment = new StringFieldProperty(this);
			this.isUnique = new BoolFieldProperty(this);
			this.isSystem = new BoolFieldProperty(this);
			this.defaultObjectTypeID = new ObjectTypeLookupProperty(this);
			this.defaultObjectTypeName = new StringFieldProperty(this);
			this.defaultFolderID = new FolderLookupProperty(this);
			this.defaultFolderName = new StringFieldProperty(this);
			this.uID = new StringFieldProperty(this);

			// The two flags are made non-nullable, in line with their IsRequired and
			// DefaultValue(false) attributes.
			this.isUnique.SetNullable(false);
            this.isSystem.SetNullable(false);

			//設定缺省的預設類型改變時自動把預設目錄清空處理
			this.DefaultObjectTypeID.EventHandler += new EventHandler<PropertyEventArgs>(this.DefaultObjectTypeEventHandler);

			//設定缺省的預設目錄改變時檢查目錄和類型是否符合
			this.DefaultFolderID.EventHandler += new EventHandler<PropertyEventArgs>(this.DefaultFolderEventHandler);
		}
		#region Internals Members
		/// <summary>
		/// 由文件夾 ID 取得所屬的 ObjectType。
		/// </summary>
		private long GetObjectType(long folderID)
		{
			// Runs the named query with the folder ID; an empty result means no object type was
			// found for the folder, reported as -1 so the caller can leave the type unset.
			KeyValueList etc = this.Application.SqlQuery(Constants.IsLinkTypeExistByFolderID, false, "LinkType", folderID);
			if (etc.Count > 0)
			{
				// Reads the ObjectTypeID column of the result and converts it to a long.
				return Converter.ToLongInt(etc["ObjectTypeID"].Value);
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// 檢查是否來源物件類型和文件夾一致。
		/// </summary>
		private bool CheckFolderValid(long objectTypeID, long folderID)
		{
			// A folder is valid for a type only if its ID equals the ID of one of the categories
			// the application lists for that type; e.g. type 7 with categories 10 and 12 accepts
			// folder 12 and rejects folder 15.
			return this.Application.General.Categories(objectTypeID).Any(c => c.ID.AsLongInt == folderID);
		}

		/// <summary>
		/// 事件處理函数。
		/// <para>當來源物件類型改變時，若預設文件夾與之不符合則清空預設文件夾。</para>
		/// </summary>
		/// <param name="sender">觸發事件的物件。</param>
		/// <param name="e">事件參數。</param>
		private void DefaultObjectTypeEventHandler(Object sender, PropertyEventArgs e)
		{
			if (e.EventType == PropertyEventType.Changed)
			{
				// With no default folder there is nothing to check, so the handler returns before
				// looking at the new type.
				if (this.DefaultFolderID.IsNull) return;

				Property p = (Property)sender;
                // The folder is cleared when the type has been cleared or when the folder is not
                // among the new type's categories, so a folder never stays behind under a type it
                // does not belong to.
                if (p.IsNull || !CheckFolderValid(p.AsLongInt, this.DefaultFolderID.AsLongInt))
                {
                    this.DefaultFolderID.SetNull();
                }
			}
		}

		/// <summary>
		/// 事件處理函数。
		/// <para>當定義連接的預設文件夾改變時將自動修改預設物件類型為文件夾所屬的 Root。</para>
		/// </summary>
		/// <param name="sender">觸發事件的物件。</param>
		/// <param name="e">事件參數。</param>
		private void DefaultFolderEventHandler(object sender, PropertyEventArgs e)
		{
			switch (e.EventType)
			{
				case PropertyEventType.Changing:
					// A null incoming value clears the folder and needs no check.
					if (e.Value == null) break;

					if (!this.DefaultObjectTypeID.IsNull)
					{
						// The proposed folder comes from e.Value and is checked against the
						// current type; a mismatch raises InvalidFolderValueException instead of
						// letting the change through.
						if (!CheckFolderValid(this.DefaultObjectTypeID.AsLongInt, Converter.ToLongInt(e.Value)))
						{
							throw new InvalidFolderValueException(this);
						}
					}
					break;
				case PropertyEventType.Changed:
					// After the change, a set folder with no type fills in the type; when a type
					// is already set, the Changing case has already required the folder to match
					// it.
					if (this.DefaultFolderID.IsNull) break;

					if (this.DefaultObjectTypeID.IsNull)
					{
						long objectTypeID = this.GetObjectType(this.DefaultFolderID.AsLongInt);
						// A -1 result, meaning the query found nothing, leaves the type null.
						if (objectTypeID != -1)
						{
							// E.g. picking folder 12 while the type is empty sets the type to
							// whatever ObjectTypeID the query returns for folder 12.
							this.DefaultObjectTypeID.DirectValue = objectTypeID;
						}
					}
					break;
			}
		}
		#endregion

        /// <summary>
        /// 原始類型 ID。
        /// </summary>
        [Caption("Fenvolin_IDSTRING")]
        [FieldName("ID")]
		[PropertyRole(PropertyRole.ID)]
        [IsKeyProperty]
        [IsRequired]
		[ObjectType(SystemObjectTypes.LinkTypes)]
		[Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        public override IdFieldProperty ID
        {
            // Redeclared only to attach the key, required and object-type attributes; the value is
            // the base ID unchanged.
            get { return base.ID; }
        }

        /// <summary>
		/// 標記。
		/// </summary>
		[FieldName("Notation")]
		[Caption("Fenvolin_Notation")]
		[Description("Fenvolin_MultiClassifiedObjects_ObjectNotationDescription")]
		[PropertyRole(PropertyRole.Notation)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[IsRequired]
		public StringFieldProperty Notation
		{
			get { return this.notation; }
		}

		/// <summary>
		/// 連結類型註記。
		/// </summary>
		[FieldName("Comment")]
		[Caption("Fenvolin_Comment")]
		[Description("Fenvolin_LinkTypes_CommentDescription")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public StringFieldProperty Comment
		{
			get { return this.comment; }
		}

		/// <summary>
		/// 建立的連結是否為唯一。
		/// </summary>
		[FieldName("IsUnique")]
		[Caption("Fenvolin_LinkTypes_Unique")]
		[Description("Fenvolin_LinkTypes_IsUniqueDescription")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[IsRequired]
		[DefaultValue(false)]
		public BoolFieldProperty IsUnique
		{
			get { return this.isUnique; }
		}

		/// <summary>
		/// 是否為系統連結類型（系統連結類型不允許刪除與修改）。
		/// </summary>
		[FieldName("IsSystem")]
		[Caption("Fenvolin_LinkTypes_System")]
		[Description("Fenvolin_LinkTypes_IsSystemDescription")]
		[IsRequired]
		[DefaultValue(false)]
		public BoolFieldProperty IsSystem
		{
			get { return this.isSystem; }
		}

		/// <summary>
		/// 連結類型的預設來源物件類型識別。
		/// </summary>
		[FieldName("DefaultObjectTypeID")]
		[Caption("Fenvolin_LinkTypes_ObjectTypeIdentifier")]
		[Description("Fenvolin_LinkTypes_ObjectTypeIdentifierDescription")]
		[Prefix("DefaultObjectType")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public ObjectTypeLookupProperty DefaultObjectTypeID
		{
			get { return this.defaultObjectTypeID; }
		}

		/// <summary>
		/// 連結類型的預設來源物件類型名稱。
		/// </summary>
		[FieldName("DefaultObjectTypeName")]
		[Caption("Fenvolin_LinkTypes_ObjectType")]
		[Description("Fenvolin_LinkTypes_ObjectTypeNameDescription")]
		public StringFieldProperty DefaultObjectTypeName
		{
			get { return this.defaultObjectTypeName; }
		}

		/// <summary>
		/// 連結類型的預設文件夾識別。
		/// </summary>
		[FieldName("DefaultFolderID")]
		[Caption("Fenvolin_LinkTypes_FolderIdentifier")]
		[Description("Fenvolin_LinkTypes_FolderIdentifierDescription")]
		[Prefix("DefaultFolder")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public FolderLookupProperty DefaultFolderID
		{
			get { return this.defaultFolderID; }
		}

		/// <summary>
		/// 連結類型的預設文件夾名稱。
		/// </summary>
		[FieldName("DefaultFolderName")]
		[Caption("Fenvolin_LinkTypes_Folder")]
		[Description("Fenvolin_LinkTypes_FolderNameDescription")]
		public StringFieldProperty DefaultFolderName
		{
			get { return this.defaultFolderName; }
		}

		/// <summary>
		/// GUID。
		/// </summary>
		[FieldName("UID")]
		[Caption("Fenvolin_GUID")]
		[Description("Fenvolin_GUID")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[IsRequired]
		public StringFieldProperty UID
		{
			get { return this.uID; }
		}

        /// <summary>
        /// 是否允許修改。
        /// </summary>
        /// <returns>如果允許修改則傳回 true，否則傳回 false。</returns>
        public override bool AllowEdit
        {
            // A system link type is never editable, whatever the base allows; otherwise the base
            // decision stands.
            get { return !this.IsSystem.AsBoolean && base.AllowEdit; }
        }

        /// <summary>
        /// 是否允許刪除。
        /// </summary>
        /// <returns>如果允許刪除則傳回 true，否則傳回 false。</returns>
        public override bool AllowDelete
        {
            // Same rule as AllowEdit, applied to deletion.
            get { return !this.IsSystem.AsBoolean && base.AllowDelete; }
        }

		/// <summary>
		/// 預先設定屬性值。
		/// </summary>
		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();

			// Only new items receive a GUID, set after base initialization; existing records keep
			// their current UID.
			if (this.IsNewItem) this.UID.DirectValue = System.Guid.NewGuid().ToString();
		}
	}
}
