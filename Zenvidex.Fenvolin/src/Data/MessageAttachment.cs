/*
 * Models one object attached to a message. Each column lives in a field property that the
 * constructor creates for this owner and a read-only getter exposes. The attributes give each
 * property its database field, role and caption. Choosing ObjectID fills the notation, name, type
 * and image columns from Views.Objects through the lookup's field mappings, so those values follow
 * the chosen object instead of being typed in.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;
	using Zenvidex.Fenvolin;
	
	
	[ComVisible(false)]
	[Caption("Fenvolin_Messages_Attachment")]
	public sealed class MessageAttachment : DataObject, IMessageAttachment
	{
		/// <summary>
		/// Assigned once in the constructor and never replaced, so each getter always returns the
		/// same property instance for this attachment.
		/// </summary>
		private readonly IdentityFieldProperty id;
		private readonly IdFieldProperty messageId;
		private readonly LookupFieldProperty objectId;
		private readonly StringFieldProperty objectNotation;
		private readonly StringFieldProperty objectName;
		private readonly IdFieldProperty objectTypeId;
		private readonly StringFieldProperty objectTypeName;
		private readonly IntFieldProperty imageIndex;
		
		#region Properties
		
		/// <summary>
		/// Identity of the attachment row, with values drawn from the object_gen generator.
		/// </summary>
		[PropertyRole(PropertyRole.ID)]
		[IsRequired]
		[ObjectType(SystemObjectTypes.MessageAttachments)]
		[Description("Fenvolin_IDSTRING")]
		[Caption("Fenvolin_IDSTRING")]
		[FieldName("ID")]
		[Generator("object_gen")]
		public IdentityFieldProperty ID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.id;
			}
		}
		
		[FieldName("MessageID")]
		[Description("Fenvolin_Messages_MessageId_Description")]
		[Caption("Fenvolin_Messages_MessageID")]
		[ObjectType(SystemObjectTypes.Messages)]
		[BindParam("@MessageID")]
		[IsRequired]
		[PropertyRole(PropertyRole.OwnerID)]
		public IdFieldProperty MessageID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.messageId;
			}
		}
		
		/// <summary>
		/// Settable only when the attachment is inserted. Picking an object reloads it from
		/// Views.Objects by ID. Its ID, Notation, Name, ObjectTypeID, ObjectTypeName and ImageIndex
		/// are then copied into the matching properties here, with ObjectNotation shown as the
		/// display text.
		/// </summary>
		[Description("Fenvolin_ObjectID")]
		[ObjectType(SystemObjectTypes.Objects)]
		[Caption("Fenvolin_ObjectID")]
		[FieldName("ObjectID")]
		[PropertyAccess(PropertyAccess.Insert)]
		[DisplayProperty("ObjectNotation")]
		[FieldMapping("ObjectID", "ID")]
		[FieldMapping("ObjectTypeID", "ObjectTypeID")]
		[FieldMapping("ObjectTypeName", "ObjectTypeName")]
		[FieldMapping("ObjectName", "Name")]
		[FieldMapping("ObjectNotation", "Notation")]
		[FieldMapping("ImageIndex", "ImageIndex")]
		[RefreshSQL("select * from Views.Objects where ID = @ID")]
		public LookupFieldProperty ObjectID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.objectId;
			}
		}
		
		/// <summary>
		/// Shown together with the icon selected by the ImageIndex property.
		/// </summary>
		[Caption("Fenvolin_Notation")]
		[ImageIndexProperty("ImageIndex")]
		[FieldName("ObjectNotation")]
		[Description("Fenvolin_Notation")]
		public StringFieldProperty ObjectNotation
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.objectNotation;
			}
		}
		
		[Description("Fenvolin_Name")]
		[Caption("Fenvolin_Name")]
		[FieldName("ObjectName")]
		public StringFieldProperty ObjectName
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.objectName;
			}
		}
		
		[Caption("Fenvolin_ObjectTypeID")]
		[FieldName("ObjectTypeID")]
		[Description("Fenvolin_ObjectTypeID")]
		[ObjectType(SystemObjectTypes.ObjectTypes)]
		public IdFieldProperty ObjectTypeID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.objectTypeId;
			}
		}
		
		[Caption("Fenvolin_ObjectTypeName")]
		[Description("Fenvolin_ObjectTypeName")]
		[FieldName("ObjectTypeName")]
		public StringFieldProperty ObjectTypeName
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.objectTypeName;
			}
		}
		
		/// <summary>
		/// Carries the image role and is filled from the ObjectID lookup rather than entered
		/// directly.
		/// </summary>
		[Description("Fenvolin_ImageIndex")]
		[Caption("Fenvolin_ImageIndex")]
		[PropertyRole(PropertyRole.ImageIndex)]
		[FieldName("ImageIndex")]
		public IntFieldProperty ImageIndex
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.imageIndex;
			}
		}
		
		#endregion
		
		#region Методы generis
		
		/// <summary>
		/// Every property must be built here, before any getter is used, because the readonly
		/// fields cannot be assigned anywhere else.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MessageAttachment()
		{
			this.id = new IdentityFieldProperty(this);
			this.messageId = new IdFieldProperty(this);
			this.objectId = new LookupFieldProperty(this);
			this.objectNotation = new StringFieldProperty(this);
			this.objectName = new StringFieldProperty(this);
			this.objectTypeId = new IdFieldProperty(this);
			this.objectTypeName = new StringFieldProperty(this);
			this.imageIndex = new IntFieldProperty(this);
		}
		
		#endregion
	}
}
