/*
 * Holds one row of an object ownership tree as a DataObject with ten field properties, each
 * created in the constructor with the item as its owner. Attributes on each getter bind it to a
 * database field name and mark its role. ID and ParentID link an item to its owner, HierarchyLevel
 * gives its depth, and the three image indices pick its icons. UniqueCaption builds the display
 * text from Notation and Name, the two properties marked as captions.
 */
namespace Zenvidex.Fenvolin.Data;

/// <summary>
/// Элемент иерархии объектов
/// </summary>
[Caption("Fenvolin_ObjectHierarchy_ObjectHierarchyItem")]
[System.Runtime.InteropServices.ComVisible(false)]
public sealed class OwnerHierarchyItem : DataObject {
    /// <summary>
    /// The null initializers are replaced in the constructor. Because the fields are readonly, the
    /// constructor is the only place they can be set, and every getter returns the instance made
    /// there.
    /// </summary>
    private readonly IdFieldProperty _id = null;
    private readonly StringFieldProperty _notation = null;
    private readonly StringFieldProperty _name = null;
    private readonly IdFieldProperty _objectTypeId = null;
    private readonly StringFieldProperty _objectTypeName = null;
    private readonly IdFieldProperty _parentId = null;
    private readonly IntFieldProperty _hierarchyLevel = null;
    private readonly IntFieldProperty _imageIndex = null;
    private readonly IntFieldProperty _selectedImageIndex = null;
    private readonly IntFieldProperty _stateImageIndex = null;



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public OwnerHierarchyItem() {
        // Passing this gives each field property this item as its owner.
        _id = new IdFieldProperty(this);
        _notation = new StringFieldProperty(this);
        _name = new StringFieldProperty(this);
        _objectTypeId = new IdFieldProperty(this);
        _objectTypeName = new StringFieldProperty(this);
        _parentId = new IdFieldProperty(this);
        _hierarchyLevel = new IntFieldProperty(this);
        _imageIndex = new IntFieldProperty(this);
        _selectedImageIndex = new IntFieldProperty(this);
        _stateImageIndex = new IntFieldProperty(this);
    }

    /// <summary>
    /// ID and ParentID are both typed as references to SystemObjectTypes.Objects, so an item's
    /// owner is of the same object type as the item itself.
    /// </summary>
    [ObjectTypeAttribute(SystemObjectTypes.Objects)]
    [PropertyRoleAttribute(PropertyRole.ID)]
    [FieldName("ID")]
    [Caption("Fenvolin_IDSTRING")]
    public IdFieldProperty ID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _id; } }

    /// <summary>
    /// Notation and Name both carry the Caption role; UniqueCaption below decides how they combine.
    /// </summary>
    [PropertyRoleAttribute(PropertyRole.Caption)]
    [FieldName("Notation")]
    [Caption("Fenvolin_Notation")]
    public StringFieldProperty Notation { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _notation; } }

    [PropertyRoleAttribute(PropertyRole.Caption)]
    [FieldName("Name")]
    [Caption("Fenvolin_Name")]
    public StringFieldProperty Name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _name; } }

    [ObjectTypeAttribute(SystemObjectTypes.ObjectTypes)]
    [FieldName("ObjectTypeID")]
    [Caption("Fenvolin_ObjectTypeID")]
    public IdFieldProperty ObjectTypeID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _objectTypeId; } }

    [FieldName("ObjectTypeName")]
    [Caption("Fenvolin_ObjectType")]
    public StringFieldProperty ObjectTypeName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _objectTypeName; } }

    [ObjectTypeAttribute(SystemObjectTypes.Objects)]
    [PropertyRoleAttribute(PropertyRole.ParentID)]
    [FieldName("ParentID")]
    [Caption("Fenvolin_OwnerID")]
    public IdFieldProperty ParentID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _parentId; } }

    [PropertyRoleAttribute(PropertyRole.HierarchyLevel)]
    [FieldName("HierarchyLevel")]
    [Caption("Fenvolin_Level")]
    public IntFieldProperty HierarchyLevel { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _hierarchyLevel; } }

    [PropertyRoleAttribute(PropertyRole.ImageIndex)]
    [FieldName("ImageIndex")]
    [Caption("Fenvolin_ImageIndex")]
    public IntFieldProperty ImageIndex { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _imageIndex; } }

    /// <summary>
    /// Unlike the other properties, SelectedImageIndex and StateImageIndex have no Caption
    /// attribute.
    /// </summary>
    [PropertyRoleAttribute(PropertyRole.SelectedIndex)]
    [FieldName("SelectedImageIndex")]
    public IntFieldProperty SelectedImageIndex { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _selectedImageIndex; } }

    [PropertyRoleAttribute(PropertyRole.StateIndex)]
    [FieldName("StateImageIndex")]
    public IntFieldProperty StateImageIndex { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _stateImageIndex; } }

    /// <summary>
    /// Returns Notation and Name joined by two spaces when both are set, only the non-empty one
    /// when just one is, and null when both are null or empty. For example, Notation "A1" with Name
    /// "Pump" gives "A1  Pump", while an empty Notation with Name "Pump" gives "Pump".
    /// </summary>
    public override string UniqueCaption {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            if (string.IsNullOrEmpty(Notation.AsString)) {
                if (string.IsNullOrEmpty(Name.AsString)) {
                    return null;
                } else {
                    return Name.AsString;
                }
            } else {
                if (string.IsNullOrEmpty(Name.AsString)) {
                    return Notation.AsString;
                } else {
                    return Notation.AsString + "  " + Name.AsString;
                }
            }
        }
    }

    /// <summary>
    /// Overrides the base refresh with an empty body, so calling Refresh on an item leaves its
    /// values unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Refresh() {
    }
}
