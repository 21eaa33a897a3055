/*
 * Holds one where-used entry for the 'Where Used' plug-in. Each entry pairs an object ID with a
 * dependent object ID and carries the name, notation, object type name and icon index shown for
 * it. All values live in field properties that the constructor creates and binds to this entry.
 * Refresh is overridden with an empty body, so calling it leaves the current values as they are
 * instead of rereading them. The class is internal, and its ID is an identity field rather than
 * the plain ID fields used for the two object references.
 */
using System;
using Zenvidex.Fenvolin.Data;


namespace Zenvidex.Fenvolin.Main
{
	/// <summary>The data object that represents where-used information data in the system (meta object used by the 'Where Used' plug-in).</summary>
	[Caption("Fenvolin_Main_Plugin_WhereUsed")]
	internal sealed class WhereUsedItem: DataObject
	{
        /// <summary>
        /// Creates nine field properties bound to this entry. _fieldDescription and _dependencyType
        /// are created here alongside the seven that are exposed below.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification = "Reviewed.")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WhereUsedItem()
		{
			// ID uses IdentityFieldProperty, while ObjectID and DependentObjectID use
			// IdFieldProperty. Only ID is marked as the key.
			_id = new IdentityFieldProperty(this);
			_objectId = new IdFieldProperty(this);
			_dependentObjectId = new IdFieldProperty(this);
			_name = new StringFieldProperty(this);
			_notation = new StringFieldProperty(this);
			_objectTypeName = new StringFieldProperty(this);
			_fieldDescription = new StringFieldProperty(this);
			_imageIndex = new IntFieldProperty(this);
			_dependencyType = new ObjectDependencyTypeFieldProperty(this);
		}

		/// <summary>Explicitly refreshes the object from the database (meta object used by the 'Where Used' plug-in).</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Refresh()
        {
        }
		
		/// <summary>Gets the value of the <c>ID</c> property.</summary>
		/// <value>The value is of type <c>IdentityFieldProperty</c>.</value>
		[IsKeyProperty]
		[PropertyRole(PropertyRole.ID)]
		[ObjectType(SystemObjectTypes.Objects)]
		[IsRequired]
		[FieldName("ID")]
		[Caption("Fenvolin_IDSTRING")]
		[Description("Fenvolin_IDSTRING")]
		public IdentityFieldProperty ID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._id; } }
		/// <summary>
		/// The ObjectType attribute here names no type, unlike ObjectID and DependentObjectID,
		/// which both point at SystemObjectTypes.Objects.
		/// </summary>
		private readonly IdentityFieldProperty _id;
		
		/// <summary>Gets the value of the <c>ObjectID</c> property.</summary>
		/// <value>The value is of type <c>IdFieldProperty</c>.</value>
		[PropertyRole(PropertyRole.ParentID)]
		[ObjectType(SystemObjectTypes.Objects)]
		[FieldName("ObjectID")]
		[Caption("Fenvolin_ObjectID")]
		[Description("Fenvolin_ObjectDependencies_ObjectIdentifierDescription")]
		public IdFieldProperty ObjectID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._objectId; } }
		/// <summary>
		/// ObjectID carries the ParentId role. DependentObjectID has no PropertyRole at all.
		/// </summary>
		private readonly IdFieldProperty _objectId;
		
		/// <summary>Gets the value of the <c>DependentObjectID</c> property.</summary>
		/// <value>The value is of type <c>IdFieldProperty</c>.</value>
		[ObjectType(SystemObjectTypes.Objects)]
		[Caption("Fenvolin_ObjectDependencies_DependentObjectIdentifier")]
		[Description("Fenvolin_ObjectDependencies_ObjectIdentifierDescription")]
		[FieldName("DependentObjectID")]
		public IdFieldProperty DependentObjectID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._dependentObjectId; } }
		/// <summary>
		/// DependentObjectID shares its description key with ObjectID; only their caption keys
		/// differ.
		/// </summary>
		private readonly IdFieldProperty _dependentObjectId;
		
		/// <summary>Gets the value of the <c>Name</c> property.</summary>
		/// <value>The value is of type <c>StringFieldProperty</c>.</value>
		[FieldName("ObjectName")]
		[ImageIndexProperty("ImageIndex")]
		[PropertyRole(PropertyRole.Caption)]
		[Description("Fenvolin_ObjectDependencies_ObjectNameDescription")]
		[Caption("Fenvolin_Name")]
		public StringFieldProperty Name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._name; } }
		/// <summary>
		/// Name is read from the ObjectName column, not from a Name column, and is shown with the
		/// icon given by ImageIndex.
		/// </summary>
		private readonly StringFieldProperty _name;
		
		/// <summary>Gets the value of the <c>Notation</c> property.</summary>
		/// <value>The value is of type <c>StringFieldProperty</c>.</value>
		[FieldName("ObjectNotation")]
		[Caption("Fenvolin_Notation")]
		[Description("Fenvolin_ObjectDependencies_ObjectNotationDescription")]
		public StringFieldProperty Notation { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._notation; } }
		/// <summary>
		/// Notation is read from the ObjectNotation column.
		/// </summary>
		private readonly StringFieldProperty _notation;
		/// <summary>
		/// Unlike the fields around it, this field is not readonly and no property returns it. It
		/// is still created in the constructor.
		/// </summary>
		private Zenvidex.Fenvolin.Data.StringFieldProperty _fieldDescription;

		/// <summary>Gets the value of the <c>ImageIndex</c> property.</summary>
		/// <value>The value is of type <c>IntFieldProperty</c>.</value>
		[FieldName("ImageIndex")]
		[PropertyRole(PropertyRole.ImageIndex)]
		[Caption("Fenvolin_ObjectTypes_ImageIndex")]
		[Description("Fenvolin_ObjectDependencies_ImageIndexDescription")]
		public IntFieldProperty ImageIndex { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._imageIndex; } }
		/// <summary>
		/// ImageIndex is the icon index that Name refers to through ImageIndexProperty, and it has
		/// the Picture role.
		/// </summary>
		private readonly IntFieldProperty _imageIndex;
		
		/// <summary>Gets the value of the <c>ObjectTypeName</c> property.</summary>
		/// <value>The value is of type <c>StringFieldProperty</c>.</value>
		[FieldName("ObjectTypeName")]
		[Description("Fenvolin_ObjectDependencies_ObjectTypeNameDescription")]
		[Caption("Fenvolin_ObjectDependencies_ObjectType")]
		public StringFieldProperty ObjectTypeName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this._objectTypeName; } }
		/// <summary>
		/// The object type is kept as display text in the ObjectTypeName column, not as an ID.
		/// </summary>
		private readonly StringFieldProperty _objectTypeName;
		/// <summary>
		/// Like _fieldDescription, this field is not readonly and is not exposed by a property. It
		/// holds the ObjectDependencyTypeFieldProperty created in the constructor.
		/// </summary>
		private Zenvidex.Fenvolin.Data.ObjectDependencyTypeFieldProperty _dependencyType;
	}
}
