/*
 * Builds a query-builder view over the components of a structure and exposes its 21 typed source
 * columns as read-only properties. It is constructed the same way as the arranged view: the base
 * is set up with the owner and alias, the constants initializer runs, and then one AddColumn call
 * fills each readonly field. In place of a collection block, it adds tree-position columns, an
 * owner key, a source-component key and an image index. The identity, link-type, quantity, unit
 * and nomenclature columns it shares with the arranged view are registered under the same source
 * names.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
  /// <summary>
  /// ViewId marks the class with the Views.Components identifier. Like the arranged view, it is
  /// sealed and hidden from COM.
  /// </summary>
  [ViewId(Zenvidex.Fenvolin.QB.Views.Components), ComVisible(false)]
  public sealed class Components: ViewBase
  {
    #region Columns
    /// <summary>
    /// The readonly fields fix each SourceColumn for the life of the view. A field left unassigned
    /// in the constructor would stay null, and its property would return null.
    /// </summary>
    private readonly SourceColumn _id;
    private readonly SourceColumn _ownerId;
    private readonly SourceColumn _nomenclatureId;
    private readonly SourceColumn _nomenclatureNotation;
    private readonly SourceColumn _nomenclatureName;
    private readonly SourceColumn _parentId;
    private readonly SourceColumn _treeLevel;
    private readonly SourceColumn _sortOrder;
    private readonly SourceColumn _comment;
    private readonly SourceColumn _fullPath;
    private readonly SourceColumn _number;
    private readonly SourceColumn _linkTypeId;
    private readonly SourceColumn _linkTypeNotation;
    private readonly SourceColumn _linkTypeComment;
    private readonly SourceColumn _linkTypeUid;
    private readonly SourceColumn _quantity;
    private readonly SourceColumn _measureId;
    private readonly SourceColumn _measureNotation;
    private readonly SourceColumn _measureName;
    private readonly SourceColumn _sourceComponentId;
    private readonly SourceColumn _imageIndex;

    /// <summary>
    /// NoInlining keeps each getter a real call for the JIT, and the property only returns the
    /// stored column. All 21 getters follow this pattern.
    /// </summary>
    public SourceColumn ID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _id;
      }
    }
    public SourceColumn OwnerID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _ownerId;
      }
    }
    public SourceColumn NomenclatureID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _nomenclatureId;
      }
    }
    public SourceColumn NomenclatureNotation {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _nomenclatureNotation;
      }
    }
    public SourceColumn NomenclatureName {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _nomenclatureName;
      }
    }
    public SourceColumn ParentID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _parentId;
      }
    }
    public SourceColumn TreeLevel {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _treeLevel;
      }
    }
    public SourceColumn SortOrder {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _sortOrder;
      }
    }
    public SourceColumn Comment {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _comment;
      }
    }
    public SourceColumn FullPath {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _fullPath;
      }
    }
    public SourceColumn Number {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _number;
      }
    }
    public SourceColumn LinkTypeID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _linkTypeId;
      }
    }
    public SourceColumn LinkTypeNotation {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _linkTypeNotation;
      }
    }
    public SourceColumn LinkTypeComment {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _linkTypeComment;
      }
    }
    public SourceColumn LinkTypeUID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _linkTypeUid;
      }
    }
    public SourceColumn Quantity {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _quantity;
      }
    }
    public SourceColumn MeasureID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _measureId;
      }
    }
    public SourceColumn MeasureNotation {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _measureNotation;
      }
    }
    public SourceColumn MeasureName {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _measureName;
      }
    }
    public SourceColumn SourceComponentID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _sourceComponentId;
      }
    }
    public SourceColumn ImageIndex {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _imageIndex;
      }
    }
    #endregion

    #region Constructor
    /// <summary>
    /// Don't use it directly, replace with *.From.AddView*T*(alias)
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
    public Components(SelectQueryBase owner, string alias) : base(owner, alias)
    {
      // Runs after the base constructor and before any AddColumn call, so whatever it sets up is
      // in place for all 21 registrations.
      Zenvidex.Fenvolin.Data.ConstantsInitializer.InitConstants();

      // ID and OwnerID are both Identifier keys and are registered first. Each AddColumn call
      // returns the SourceColumn that is kept in the matching readonly field.
      _id = AddColumn(Zenvidex.Fenvolin.QB.M.SceID, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      _ownerId = AddColumn(Zenvidex.Fenvolin.QB.M.SceOwnerID, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      // The nomenclature key and its two Text columns come directly after the owner key here,
      // unlike in ArrangedComponents, where they close the column list.
      _nomenclatureId = AddColumn(Zenvidex.Fenvolin.QB.M.SceNomID, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      _nomenclatureNotation = AddColumn(Zenvidex.Fenvolin.QB.M.SceNomNotation, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _nomenclatureName = AddColumn(Zenvidex.Fenvolin.QB.M.SceNomName, Zenvidex.Fenvolin.Data.PropertyType.Text);
      // ParentID is an Identifier like ID, while TreeLevel and SortOrder are typed Integer rather
      // than Text. Together with FullPath, these are the tree columns that ArrangedComponents does
      // not register.
      _parentId = AddColumn(Zenvidex.Fenvolin.QB.M.SceParentID, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      _treeLevel = AddColumn(Zenvidex.Fenvolin.QB.M.SceTreeLevel, Zenvidex.Fenvolin.Data.PropertyType.Integer);
      _sortOrder = AddColumn(Zenvidex.Fenvolin.QB.M.SceSortOrder, Zenvidex.Fenvolin.Data.PropertyType.Integer);
      _comment = AddColumn(Zenvidex.Fenvolin.QB.M.SceComment, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _fullPath = AddColumn(Zenvidex.Fenvolin.QB.M.SceFullPath, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _number = AddColumn(Zenvidex.Fenvolin.QB.M.SceNumber, Zenvidex.Fenvolin.Data.PropertyType.Text);
      // The link-type group keeps the same shape as in the arranged view: one Identifier key plus
      // Text notation, comment and UID.
      _linkTypeId = AddColumn(Zenvidex.Fenvolin.QB.M.SceLinkTypeId, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      _linkTypeNotation = AddColumn(Zenvidex.Fenvolin.QB.M.SceLinkTypeNotation, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _linkTypeComment = AddColumn(Zenvidex.Fenvolin.QB.M.SceLinkTypeComment, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _linkTypeUid = AddColumn(Zenvidex.Fenvolin.QB.M.SceLinkTypeUid, Zenvidex.Fenvolin.Data.PropertyType.Text);
      // Quantity is the only Float column. Its unit is carried by the three measure columns that
      // follow, which use the same source names as in ArrangedComponents.
      _quantity = AddColumn(Zenvidex.Fenvolin.QB.M.SceQuantity, Zenvidex.Fenvolin.Data.PropertyType.Float);
      _measureId = AddColumn(Zenvidex.Fenvolin.QB.M.SceUnitId, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      _measureNotation = AddColumn(Zenvidex.Fenvolin.QB.M.SceUnitNotation, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _measureName = AddColumn(Zenvidex.Fenvolin.QB.M.SceUnitNnme, Zenvidex.Fenvolin.Data.PropertyType.Text);
      // SourceComponentID is a further Identifier key, and ImageIndex, registered last, is the
      // third Integer column. The view therefore ends with 21 columns: 7 Identifier, 3 Integer, 1
      // Float and 10 Text.
      _sourceComponentId = AddColumn(Zenvidex.Fenvolin.QB.M.SceScID, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      _imageIndex = AddColumn(Zenvidex.Fenvolin.QB.M.SceImageIndex, Zenvidex.Fenvolin.Data.PropertyType.Integer);
    }
    #endregion
  }
}
