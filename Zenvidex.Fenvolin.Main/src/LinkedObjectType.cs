/*
 * Describes one object type record as a data object. Each column of the object type data is held
 * in a field property that the constructor creates once and binds to this instance. The attributes
 * on each property give its column name, caption and description resource keys, default, role and
 * lookup rules. LinkedObjectTypes loads these objects through a query over the ObjectTypes view,
 * and its PropertyDefs look them up by the same property names declared here. Categories is a
 * child list keyed by this record's ID, and CanLink decides whether the type appears in the
 * linkable list.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>The data object that represents the object type data in the system.</summary>
	[Caption("Fenvolin_ObjectTypes_ObjectType")]
	[ComVisible(false)] 
	public sealed class LinkedObjectType: DataObject, IObjectType
	{
        /// <summary>
        /// The constructor takes no arguments. All of the object's state lives in the field
        /// properties it creates. Because those fields are readonly, each getter below returns the
        /// same instance for the whole life of the object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification = "Reviewed.")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LinkedObjectType()
		{
			// Every field property receives this object as its owner, so the eleven properties
			// created here all belong to one record.
			_id = new IdFieldProperty(this);
			_name = new StringFieldProperty(this);
			_uniqueName = new StringFieldProperty(this);
			_isSystem = new BoolFieldProperty(this);
			_arranged = new BoolFieldProperty(this);
			_imageId = new LookupFieldProperty(this);
			_imageIndex = new IntFieldProperty(this);
			// Categories is a list property, not a column. Which categories it holds follows from
			// ID through the ParamMapping on the Categories property.
			_categories = new BizObjectListProperty(this);
			// The naming rule uses its own field property type, and its declared default is
			// ObjectNamingRule.None.
			_objectNamingRuleId = new ObjectNamingRuleFieldProperty(this);
			_canLink = new BoolFieldProperty(this);
			_notationCaseSensitive = new BoolFieldProperty(this);
		}
		
		/// <summary>Gets the value of the <c>ID</c> property.</summary>
		/// <value>The value is of type <c>IdFieldProperty</c>.</value>
		[ObjectType(SystemObjectTypes.ObjectTypes)]
		[Caption("Fenvolin_IDSTRING")]
		[FieldName("ID")]
		[Description("Fenvolin_ObjectTypes_ObjectTypeIdentifierDescription")]
		[IsKeyProperty]
		[IsRequired]
		[PropertyRole(PropertyRole.ID)]
		public IdFieldProperty ID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._id; } }
		/// <summary>
		/// This is the record's key. The refresh query in LinkedObjectTypes finds a single record
		/// by this ID alone.
		/// </summary>
		private readonly IdFieldProperty _id;

		/// <summary>Gets the value of the <c>Name</c> property.</summary>
		/// <value>The value is of type <c>StringFieldProperty</c>.</value>
		[ImageIndexProperty("ImageIndex")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[IsRequired]
		[Description("Fenvolin_ObjectTypes_ObjectTypeNameDescription")]
		[FieldName("Name")]
		[Caption("Fenvolin_Name")]
		[PropertyRole(PropertyRole.Caption)]
		public StringFieldProperty Name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._name; } }
		/// <summary>
		/// ImageIndexProperty links Name to ImageIndex for its picture. LinkedObjectTypes orders
		/// its select query by the Name column.
		/// </summary>
		private readonly StringFieldProperty _name;

		/// <summary>Gets the value of the <c>UniqueName</c> property.</summary>
		/// <value>The value is of type <c>StringFieldProperty</c>.</value>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Caption("Fenvolin_ObjectTypes_UniqueName")]
		[Description("Fenvolin_ObjectTypes_ObjectTypeUniqueNameDescription")]
		[FieldName("UniqueName")]
		[IsRequired]
		public StringFieldProperty UniqueName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._uniqueName; } }
		private readonly StringFieldProperty _uniqueName;

		/// <summary>Gets the value of the <c>IsSystem</c> property.</summary>
		/// <value>The value is of type <c>BoolFieldProperty</c>.</value>
		[FieldName("IsSystem")]
		[DefaultValue(false)]
		[Caption("Fenvolin_ObjectTypes_System")]
		[Description("Fenvolin_ObjectTypes_ObjectTypeIsSystemDescription")]
		public BoolFieldProperty IsSystem { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._isSystem; } }
		/// <summary>
		/// IsSystem defaults to false. Unlike Name, it carries no PropertyAccess attribute.
		/// </summary>
		private readonly BoolFieldProperty _isSystem;

		/// <summary>Gets the value of the <c>Arranged</c> property.</summary>
		/// <value>The value is of type <c>BoolFieldProperty</c>.</value>
		[Caption("Fenvolin_ObjectTypes_Arranged")]
		[FieldName("Arranged")]
		[DefaultValue(false)]
		[Description("Fenvolin_ObjectTypes_ObjectTypeArrangedDescription")]
		public BoolFieldProperty Arranged { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._arranged; } }
		private readonly BoolFieldProperty _arranged;

		/// <summary>Gets the value of the <c>ImageID</c> property.</summary>
		/// <remarks>This property is a lookup to an object in the <c>Icons</c> collection. 
		/// The object is determined by the <c>ID</c> property of the object.
		/// The <c>Number</c> property of the determined object is saved to the <c>ImageIndex</c> property of the current object.</remarks>
		/// <value>The value is of type <c>LookupFieldProperty</c>.</value>
		[FieldMapping("ImageIndex", "Number")]
		[FieldMapping("ImageID", "ID")]
		[DisplayProperty("ImageIndex")]
		[ObjectType(SystemObjectTypes.Icons)]
		[BizObjectListType(typeof(Icons))]
		[Caption("Fenvolin_ObjectTypes_Image")]
		[FieldName("IconID")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Fenvolin_ObjectTypes_ImageDescription")]
		public LookupFieldProperty ImageID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._imageId; } }
		/// <summary>
		/// The property and its PropertyDefs key are both ImageID, but the value is stored in the
		/// IconID column. A search for the column name will not turn up the property name.
		/// </summary>
		private readonly LookupFieldProperty _imageId;

		/// <summary>Gets the value of the <c>ImageIndex</c> property.</summary>
		/// <value>The value is of type <c>IntFieldProperty</c>.</value>
		[Description("Fenvolin_ObjectTypes_ImageIndexDescription")]
		[Caption("Fenvolin_ObjectTypes_ImageIndex")]
		[PropertyRole(PropertyRole.ImageIndex)]
		[FieldName("ImageIndex")]
		public IntFieldProperty ImageIndex { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._imageIndex; } }
		/// <summary>
		/// ImageIndex holds the icon Number that the ImageID lookup copies in, and it is the
		/// Picture-role value used with Name.
		/// </summary>
		private readonly IntFieldProperty _imageIndex;

		/// <summary>Gets the value of the <c>Categories</c> property.</summary>
		/// <remarks>This is a one-to-many relationship to the <c>Categories</c> collection. 
		/// The value of the <c>ID</c> property of this object determines which objects are in this collection.</remarks>
		/// <value>The value is of type <c>BizObjectListProperty</c>.</value>
		[ParamMapping("ID", "ObjectTypeID")]
		[Description("Fenvolin_ObjectTypes_ObjectTypeCategoriesDescription")]
		[BizObjectListType(typeof(Categories))]
		[Caption("Fenvolin_ObjectTypes_Categories")]
		public BizObjectListProperty Categories { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._categories; } }
		/// <summary>
		/// Categories has no FieldName. Its contents come from matching ObjectTypeID in the
		/// Categories collection against this object's ID.
		/// </summary>
		private readonly BizObjectListProperty _categories;

		/// <summary>Gets the value of the <c>ObjectNamingRuleID</c> property.</summary>
		/// <value>The value is of type <c>ObjectNamingRuleFieldProperty</c>.</value>
		[Caption("Fenvolin_ObjectTypes_ObjectNamingRule")]
		[DefaultValue(ObjectNamingRule.DoNotControlAnyValues)]
		[Description("Fenvolin_ObjectTypes_ObjectNamingRuleDescription")]
		[FieldName("ObjectNamingRuleID")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public ObjectNamingRuleFieldProperty ObjectNamingRuleID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._objectNamingRuleId; } }
		private readonly ObjectNamingRuleFieldProperty _objectNamingRuleId;

		/// <summary>Gets the value of the <c>CanLink</c> property.</summary>
		/// <value>The value is of type <c>BoolFieldProperty</c>.</value>
		[FieldName("CanLink")]
		[DefaultValue(false)]
		[Caption("Fenvolin_ObjectTypes_CanLink")]
		[Description("Fenvolin_ObjectTypes_CanLinkDescription")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public BoolFieldProperty CanLink { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._canLink; } }
		/// <summary>
		/// CanLink defaults to false. The select query of LinkedObjectTypes keeps only rows where
		/// CanLink equals true, so a new type stays out of that list until this is set.
		/// </summary>
		private readonly BoolFieldProperty _canLink;

		/// <summary>Gets the value of the <c>NotationCaseSensitive</c> property.</summary>
		/// <value>The value is of type <c>BoolFieldProperty</c>.</value>
		[Caption("Fenvolin_ObjectTypes_NotationCaseSensitive")]
		[FieldName("NotationCaseSensitive")]
		[Description("Fenvolin_ObjectTypes_NotationCaseSensitiveDescription")]
		[DefaultValue(false)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public BoolFieldProperty NotationCaseSensitive { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._notationCaseSensitive; } }
		private readonly BoolFieldProperty _notationCaseSensitive;
	}
}
