/*
 * Holds one product-structure component row as a set of typed field properties, each created once
 * in the constructor with this object as owner and exposed through read-only getters. Attributes
 * on the getters give each one a field name, caption, description, required flag and role. Callers
 * read and write values through the returned property objects; the getters hand back the same
 * instance every time. CancelInheritance is the only behaviour. It finds the entry with this ID in
 * the component list of the owner collection, forwards the call to that entry, and then refreshes
 * this object so its properties show the stored result.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main.Explosion
{
	/// <summary>
    /// Represents a component
	/// </summary>
	[CaptionAttribute("Fenvolin_Components_Component")]
    internal class BaseComponent : DataObject, IComponent
	{
		/// <summary>
		/// Every field is readonly and is assigned exactly once in the constructor, so none of the
		/// getters below returns null on a constructed object.
		/// </summary>
		private readonly ComponentCollectionLookupProperty _collectionId;
		private readonly StringFieldProperty _collectionName;
		private readonly StringFieldProperty _collectionNotation;
		private readonly StringFieldProperty _comment;
		private readonly StringFieldProperty _fullPath;
		private readonly IdFieldProperty _id;
		private readonly IntFieldProperty _imageIndex;
		private readonly LinkTypeLookupProperty _linkTypeId;
		private readonly StringFieldProperty _linkTypeNotation;
		private readonly StringFieldProperty _linkTypeComment;
		private readonly StringFieldProperty _linkTypeUID;
		private readonly MeasureLookupProperty _measureId;
		private readonly StringFieldProperty _measureName;
		private readonly StringFieldProperty _measureNotation;
		private readonly NomenclatureLookupProperty _nomenclatureId;
		private readonly StringFieldProperty _nomenclatureName;
		private readonly StringFieldProperty _nomenclatureNotation;
		private readonly StringFieldProperty _number;
		/// <summary>
		/// OwnerID and CollectionID share the ComponentCollectionLookupProperty type but are
		/// separate fields. The owner is marked required; the collection carries no IsRequired
		/// attribute.
		/// </summary>
		private readonly ComponentCollectionLookupProperty _ownerId;
		private readonly NomenclatureLookupProperty _ownerNomenclatureId;
		private readonly StringFieldProperty _ownerNomenclatureName;
		private readonly StringFieldProperty _ownerNomenclatureNotation;
		private readonly IdFieldProperty _parentId;
		private readonly FloatFieldProperty _quantity;
		private readonly IntFieldProperty _sortOrder;
		private readonly IntFieldProperty _treeLevel;
		
		/// <summary>
		/// Each field property receives this object as its owner. A field added to the list above
		/// without a line here stays null, so the fields, these lines and the getters must stay in
		/// step.
		/// </summary>
		public BaseComponent()
		{
			// The key is built as an IdentityFieldProperty, while the field and getter are typed
			// IdFieldProperty, so callers reach only the IdFieldProperty members.
			_id = new IdentityFieldProperty(this);
			_ownerId = new ComponentCollectionLookupProperty(this);
			_nomenclatureId = new NomenclatureLookupProperty(this);
			_nomenclatureNotation = new StringFieldProperty(this);
			_nomenclatureName = new StringFieldProperty(this);
			_imageIndex = new IntFieldProperty(this);
			_number = new StringFieldProperty(this);
			_linkTypeId = new LinkTypeLookupProperty(this);
			_linkTypeNotation = new StringFieldProperty(this);
			_linkTypeComment = new StringFieldProperty(this);
			_linkTypeUID = new StringFieldProperty(this);
			_parentId = new IdFieldProperty(this);
			_treeLevel = new IntFieldProperty(this);
			_sortOrder = new IntFieldProperty(this);
			_fullPath = new StringFieldProperty(this);
			_comment = new StringFieldProperty(this);
			_quantity = new FloatFieldProperty(this);
			_measureId = new MeasureLookupProperty(this);
			_measureNotation = new StringFieldProperty(this);
			_measureName = new StringFieldProperty(this);
			_collectionId = new ComponentCollectionLookupProperty(this);
			_collectionNotation = new StringFieldProperty(this);
			_collectionName = new StringFieldProperty(this);
			_ownerNomenclatureId = new NomenclatureLookupProperty(this);
			_ownerNomenclatureNotation = new StringFieldProperty(this);
			_ownerNomenclatureName = new StringFieldProperty(this);
		}

        /// <summary>
        /// Gets object identifier
        /// </summary>
        [DescriptionAttribute("Fenvolin_Components_ComponentIdentifierDescription")]
        [FieldNameAttribute("ID")]
        [ObjectTypeAttribute(SystemObjectTypes.Components)]
		[CaptionAttribute("Fenvolin_IDSTRING")]
		[PropertyRoleAttribute(PropertyRole.Notation)]
        [IsKeyPropertyAttribute]
		[IsRequiredAttribute]
		public IdFieldProperty ID
		{
			// ID is the only property marked as key, and it is the value CancelInheritance
			// searches for in the owner's component list.
			get
			{
				return _id;
			}
		}

        /// <summary>
        /// Gets the parent object identifier
        /// </summary>
		[IsRequiredAttribute]
		[PropertyRoleAttribute(PropertyRole.Default)]
        [ObjectTypeAttribute(SystemObjectTypes.Components)]
		[FieldNameAttribute("ParentID")]
		[CaptionAttribute("Fenvolin_ComponentCollections_ParentID")]
		[DescriptionAttribute("Fenvolin_Components_ParentObjectIdentifierDescription")]
		public IdFieldProperty ParentID
		{
			// ParentID carries the same Component object type as ID, so its value is another
			// component's identifier rather than a collection's.
			get
			{
				return _parentId;
			}
		}

        /// <summary>
        /// Gets the owner object identifier - component collection
        /// </summary>
        [DescriptionAttribute("Fenvolin_Components_NomeclatureObjectIdentifierDescription")]
        [IsRequiredAttribute]
		[FieldNameAttribute("OwnerID")]
        [CaptionAttribute("Fenvolin_ComponentCollections_Collection")]
		[QuickModeAttribute(QuickModeType.Always)]
		[PropertyRoleAttribute(PropertyRole.Default)]
		public ComponentCollectionLookupProperty OwnerID
		{
			// OwnerID supplies the collection key passed to Application.General.Components in
			// CancelInheritance, and its QuickMode attribute asks for combo box editing.
			get
			{
				return _ownerId;
			}
		}

        /// <summary>
        /// Gets the linked object identifier
        /// </summary>
        [FieldNameAttribute("NomenclatureID")]
        [IsRequiredAttribute]
		[ImageIndexPropertyAttribute("ImageIndex")]
		[CaptionAttribute("Fenvolin_ObjectID")]
		[DescriptionAttribute("Fenvolin_Components_ObjectIdentifierDescription")]
		public NomenclatureLookupProperty NomenclatureID
		{
			// The ImageIndexProperty attribute refers to the ImageIndex property by its name as a
			// string, so renaming that property means changing this string as well.
			get
			{
				return _nomenclatureId;
			}
		}

        /// <summary>
        /// Gets the linked object notation
        /// </summary>
        [FieldNameAttribute("NomenclatureNotation")]
        [IsRequiredAttribute]
		[PropertyRoleAttribute(PropertyRole.Notation)]
        [CaptionAttribute("Fenvolin_Notation")]
		[DescriptionAttribute("Fenvolin_Components_LinkedObjectNotationDescription")]
		public StringFieldProperty NomenclatureNotation
		{
			// NomenclatureNotation and NomenclatureName both carry the Notation2 role, so the role
			// alone does not single out one of them.
			get
			{
				return _nomenclatureNotation;
			}
		}

        /// <summary>
        /// Gets the linked object name
        /// </summary>
		[PropertyRoleAttribute(PropertyRole.Notation)]
		[DescriptionAttribute("Fenvolin_Components_LinkedObjectNameDescription")]
        [IsRequiredAttribute]
		[FieldNameAttribute("NomenclatureName")]
		[CaptionAttribute("Fenvolin_Name")]
		public StringFieldProperty NomenclatureName
		{
			get
			{
				return _nomenclatureName;
			}
		}

		/// <summary>
		/// ImageIndex is the property named by the ImageIndexProperty attribute on NomenclatureID,
		/// and it carries the Image role.
		/// </summary>
		[FieldNameAttribute("ImageIndex")]
        [IsRequiredAttribute]
		[CaptionAttribute("Fenvolin_ImageIndex")]
		[DescriptionAttribute("Fenvolin_ImageIndex")]
        [PropertyRoleAttribute(PropertyRole.ImageIndex)]
		public IntFieldProperty ImageIndex
		{
			get
			{
				return _imageIndex;
			}
		}
		
        /// <summary>
        /// Gets the link type identifier
        /// </summary>
        [DescriptionAttribute("Fenvolin_Components_LinkTypeIdentifierDescription")]
        [IsRequiredAttribute]
        [FieldNameAttribute("LinkTypeID")]
        [CaptionAttribute("Fenvolin_ComponentCollections_LinkTypeID")]
        public LinkTypeLookupProperty LinkTypeID
        {
            // The link type is held as a lookup ID plus three string fields (notation, comment and
            // UID), and all four are marked required.
            get
            {
                return _linkTypeId;
            }
        }

        /// <summary>
        /// Gets the link type notation
        /// </summary>
        [FieldNameAttribute("LinkTypeNotation")]
        [IsRequiredAttribute]
        [CaptionAttribute("Fenvolin_ComponentCollections_LinkType")]
        [DescriptionAttribute("Fenvolin_Components_LinkTypeNotationDescription")]
        public StringFieldProperty LinkTypeNotation
        {
            get
            {
                return _linkTypeNotation;
            }
        }

        /// <summary>
        /// Gets the link type comment
        /// </summary>
        [FieldNameAttribute("LinkTypeComment")]
        [IsRequiredAttribute]
        [CaptionAttribute("Fenvolin_ComponentCollections_LinkTypeName")]
        [DescriptionAttribute("Fenvolin_Components_LinkTypeNameDescription")]
        public StringFieldProperty LinkTypeComment
        {
            get
            {
                return _linkTypeComment;
            }
        }

        /// <summary>
        /// Gets the link type UId
        /// </summary>
        [FieldNameAttribute("LinkTypeUID")]
        [IsRequiredAttribute]
        [CaptionAttribute("Fenvolin_GUID")]
		[DescriptionAttribute("Fenvolin_GUID")]
        public StringFieldProperty LinkTypeUID
        {
            get
            {
                return _linkTypeUID;
            }
        }

		/// <summary>
		/// Gets the level in component hierarchy
		/// </summary>
		[PropertyRoleAttribute(PropertyRole.HierarchyLevel)]
        [IsRequiredAttribute]
		[FieldNameAttribute("TreeLevel")]
		[CaptionAttribute("Fenvolin_Level")]
		[DescriptionAttribute("Fenvolin_Components_TreeLevelDescription")]
		public IntFieldProperty TreeLevel
		{
			// TreeLevel and SortOrder carry the Level and Order roles and are required, while
			// FullPath has neither a role nor IsRequired.
			get
			{
				return _treeLevel;
			}
		}

		/// <summary>
		/// Gets the sorting order
		/// </summary>
		[DescriptionAttribute("Fenvolin_Components_SortingOrderDescription")]
		[PropertyRoleAttribute(PropertyRole.OrderNumber)]
		[IsRequiredAttribute]
		[FieldNameAttribute("SortOrder")]
		[CaptionAttribute("Fenvolin_SortOrder")]
		public IntFieldProperty SortOrder
		{
			get
			{
				return _sortOrder;
			}
		}

		/// <summary>
		/// Gets the full path in component hierarchy
		/// </summary>
		[DescriptionAttribute("Fenvolin_FullPath")]
		[FieldNameAttribute("FullPath")]
		[CaptionAttribute("Fenvolin_FullPath")]
		public StringFieldProperty FullPath
		{
			get
			{
				return _fullPath;
			}
		}

		/// <summary>
		/// Gets the object number
		/// </summary>
		[DescriptionAttribute("Fenvolin_Number")]
		[FieldNameAttribute("Number")]
		[CaptionAttribute("Fenvolin_Number")]
		public StringFieldProperty Number
		{
			// Number and Comment are plain optional strings with no role attached.
			get
			{
				return _number;
			}
		}
		
		/// <summary>
		/// Gets the comment
		/// </summary>
		[DescriptionAttribute("Fenvolin_Components_CommentDescription")]
		[FieldNameAttribute("Comment")]
		[CaptionAttribute("Fenvolin_Comment")]
		public StringFieldProperty Comment
		{
			get
			{
				return _comment;
			}
		}
		
		/// <summary>
		/// Gets the quantity
		/// </summary>
		[FieldNameAttribute("Quantity")]
		[DescriptionAttribute("Fenvolin_Components_QuantityDescription")]
		[CaptionAttribute("Fenvolin_ComponentCollections_Quantity")]
		public FloatFieldProperty Quantity
		{
			// Quantity is a float field with no IsRequired attribute, unlike the identity,
			// link-type and tree properties.
			get
			{
				return _quantity;
			}
		}

		/// <summary>
		/// The three measure properties have no IsRequired attribute. MeasureID is the lookup, and
		/// MeasureNotation and MeasureName are string fields beside it.
		/// </summary>
		[CaptionAttribute("Fenvolin_ComponentCollections_MeasureID")]
		[FieldNameAttribute("MeasureID")]
		[DescriptionAttribute("Fenvolin_Components_MeasureIdentifierDescription")]
		public MeasureLookupProperty MeasureID
		{
			get
			{
				return _measureId;
			}	
		}
		
		[CaptionAttribute("Fenvolin_ComponentCollections_Measure")]
		[DescriptionAttribute("Fenvolin_Components_MeasureNotationDescription")]
		[FieldNameAttribute("MeasureNotation")]
		public StringFieldProperty MeasureNotation
		{
			get
			{
				return _measureNotation;
			}	
		}
		
		[CaptionAttribute("Fenvolin_ComponentCollections_MeasureName")]
		[FieldNameAttribute("MeasureName")]
		[DescriptionAttribute("Fenvolin_Components_MeasureNameDescription")]
		public StringFieldProperty MeasureName
		{
			get
			{
				return _measureName;
			}	
		}
		
		/// <summary>
		/// Gets the component collection identifier
		/// </summary>
		[FieldNameAttribute("CollectionID")]
		[DescriptionAttribute("Fenvolin_Components_CollectionIdDescription")]
		[CaptionAttribute("Fenvolin_Components_CollectionId")]
		public ComponentCollectionLookupProperty CollectionID
		{
			// The collection lookup and its notation and name strings are all optional, unlike the
			// required OwnerID, which uses the same lookup type.
			get
			{
				return _collectionId;
			}
		}

        /// <summary>
        /// Gets the component collection notation
        /// </summary>
        [DescriptionAttribute("Fenvolin_Components_CollectionNotationDescription")]
		[FieldNameAttribute("CollectionNotation")]
		[CaptionAttribute("Fenvolin_Components_CollectionNotation")]
		public StringFieldProperty CollectionNotation
		{
			get
			{
				return _collectionNotation;
			}
		}

		/// <summary>
		/// Gets the component collection name
		/// </summary>
        [DescriptionAttribute("Fenvolin_Components_CollectionNameDescription")]
		[CaptionAttribute("Fenvolin_Components_CollectionName")]
		[FieldNameAttribute("CollectionName")]
		public StringFieldProperty CollectionName
		{
			get
			{
				return _collectionName;
			}
		}

		/// <summary>
		/// The property name OwnerNomeclatureID and its FieldName string OwnerNomenclatureID are
		/// spelled differently. Code that looks the property up by field name must use the
		/// attribute string, and code that uses reflection must use the property name.
		/// </summary>
		[CaptionAttribute("Fenvolin_Main_Components_OwnerNomeclatureID")]
		[FieldNameAttribute("OwnerNomenclatureID")]
		[DescriptionAttribute("Fenvolin_Main_Components_OwnerNomeclatureID")]
		public NomenclatureLookupProperty OwnerNomeclatureID
		{
			get
			{
				return _ownerNomenclatureId;
			}
		}

		/// <summary>
		/// The owner nomenclature notation and name pair with OwnerNomeclatureID the same way
		/// NomenclatureNotation and NomenclatureName pair with NomenclatureID.
		/// </summary>
		[CaptionAttribute("Fenvolin_Main_Explosion_NomenclatureNotation")]
		[FieldNameAttribute("OwnerNomenclatureNotation")]
		[DescriptionAttribute("Fenvolin_Main_Explosion_NomenclatureNotation")]
		public StringFieldProperty OwnerNomenclatureNotation
		{
			get
			{
				return _ownerNomenclatureNotation;
			}
		}

		[FieldNameAttribute("OwnerNomenclatureName")]
		[DescriptionAttribute("Fenvolin_Main_Explosion_NomenclatureName")]
		[CaptionAttribute("Fenvolin_Main_Explosion_NomenclatureName")]
		public StringFieldProperty OwnerNomenclatureName
		{
			get
			{
				return _ownerNomenclatureName;
			}
		}

		/// <summary>
		/// This method does not change this instance directly. It forwards the request to the
		/// matching entry in the owner's component list and then reloads itself.
		/// </summary>
		public void CancelInheritance()
		{
			// QuickSearch takes parallel arrays of field names and values, here the single pair ID
			// = this ID. For example, with OwnerID 12 and ID 340, the list for collection 12 is
			// searched for ID 340. The explicit cast throws InvalidCastException if the returned
			// object is not a BizObjectList.
			BizObject[] bizObjects = ((BizObjectList)Application.General.Components(OwnerID.AsLongInt)).QuickSearch(new string[] {"ID"}, new object[] { ID.AsLongInt});
			// The call is forwarded only on exactly one match. A null result, no match or several
			// matches skip it without raising an error, and the cast to IComponent throws if the
			// match does not implement it.
			if (bizObjects != null && bizObjects.Length == 1)
				((IComponent)bizObjects[0]).CancelInheritance();
		
			// Refresh runs in every case, including when nothing was forwarded, so the properties
			// are reloaded after any change made through the list entry.
			this.Refresh();
		}

	}
}
