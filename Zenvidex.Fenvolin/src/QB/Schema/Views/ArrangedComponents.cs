/*
 * Builds a query-builder view over arranged components and exposes its 28 typed source columns as
 * read-only properties. Construction runs in a fixed order: the base view is set up with the
 * owning query and alias, the constants initializer runs, and then each column is registered with
 * AddColumn and its SourceColumn is stored in a readonly field. Query code then uses the
 * properties to select and filter. Besides the component's own identity, link type, quantity, unit
 * and nomenclature columns, the view carries a block for the containing collection, including that
 * collection's link type and status.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
  /// <summary>
  /// ViewId marks the class with the Views.ArrangedComponents identifier. ComVisible(false) keeps
  /// the type out of COM type libraries, and sealed stops any other view from deriving from it.
  /// </summary>
  [ViewId(Zenvidex.Fenvolin.QB.Views.ArrangedComponents), ComVisible(false)]
  public sealed class ArrangedComponents: ViewBase
  {
    #region Columns
    /// <summary>
    /// Every field is readonly, so it can be set only in the constructor and each property returns
    /// the same SourceColumn for the life of the view. A field declared here but never assigned
    /// there stays null, and its property then returns null.
    /// </summary>
    private readonly SourceColumn _id;
    private readonly SourceColumn _notation;
    private readonly SourceColumn _name;
    private readonly SourceColumn _number;
    private readonly SourceColumn _linkTypeId;
    private readonly SourceColumn _linkTypeNotation;
    private readonly SourceColumn _linkTypeComment;
    private readonly SourceColumn _linkTypeUid;
    private readonly SourceColumn _quantity;
    private readonly SourceColumn _measureId;
    private readonly SourceColumn _measureNotation;
    private readonly SourceColumn _measureName;
    private readonly SourceColumn _comment;
    private readonly SourceColumn _collectionId;
    private readonly SourceColumn _collectionName;
    private readonly SourceColumn _collectionNotation;
    private readonly SourceColumn _collectionLinkTypeId;
    private readonly SourceColumn _collectionLinkTypeNotation;
    private readonly SourceColumn _collectionLinkTypeComment;
    private readonly SourceColumn _collectionLinkTypeUid;
    private readonly SourceColumn _collectionStatusId;
    private readonly SourceColumn _collectionStatusNotation;
    private readonly SourceColumn _collectionStatusName;
    private readonly SourceColumn _collectionStatusUid;
    private readonly SourceColumn _collectionComment;
    private readonly SourceColumn _nomenclatureId;
    private readonly SourceColumn _nomenclatureNotation;
    private readonly SourceColumn _nomenclatureName;

    /// <summary>
    /// Every getter in this view carries NoInlining, so the JIT keeps each access as a real call
    /// instead of folding it into the caller. The getter itself only hands back the stored column.
    /// </summary>
    public SourceColumn ID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _id;
      }
    }
    public SourceColumn Notation {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _notation;
      }
    }
    public SourceColumn Name {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _name;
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
    /// <summary>
    /// The link-type UID is registered as Text, not Identifier, as are the collection's link-type
    /// and status UIDs. They are typed like the notation and comment columns rather than like the
    /// ID keys.
    /// </summary>
    public SourceColumn LinkTypeUID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _linkTypeUid;
      }
    }
    /// <summary>
    /// Quantity is the only Float column in this view, so it can hold fractional values such as
    /// 2.5. The unit the value is counted in sits in the separate measure columns that follow.
    /// </summary>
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
    public SourceColumn Comment {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _comment;
      }
    }
    public SourceColumn CollectionID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _collectionId;
      }
    }
    public SourceColumn CollectionName {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _collectionName;
      }
    }
    public SourceColumn CollectionNotation {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _collectionNotation;
      }
    }
    public SourceColumn CollectionLinkTypeID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _collectionLinkTypeId;
      }
    }
    public SourceColumn CollectionLinkTypeNotation {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _collectionLinkTypeNotation;
      }
    }
    public SourceColumn CollectionLinkTypeComment {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _collectionLinkTypeComment;
      }
    }
    public SourceColumn CollectionLinkTypeUID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _collectionLinkTypeUid;
      }
    }
    public SourceColumn CollectionStatusID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _collectionStatusId;
      }
    }
    public SourceColumn CollectionStatusNotation {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _collectionStatusNotation;
      }
    }
    public SourceColumn CollectionStatusName {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _collectionStatusName;
      }
    }
    public SourceColumn CollectionStatusUID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _collectionStatusUid;
      }
    }
    public SourceColumn CollectionComment {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _collectionComment;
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
    #endregion

    #region Constructor
    /// <summary>
    /// Don't use it directly, replace with *.From.AddView*T*(alias)
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
    public ArrangedComponents(SelectQueryBase owner, string alias) : base(owner, alias)
    {
      // Runs after the base constructor has taken the owner and alias and before the first
      // AddColumn. Whatever it sets up is therefore in place when all 28 columns are registered.
      Zenvidex.Fenvolin.Data.ConstantsInitializer.InitConstants();

      // Each call registers one column with the base view under a source name and a property type.
      // It returns the SourceColumn kept in the matching field, so the field, its property and
      // this call must be added or removed together.
      _id = AddColumn(Zenvidex.Fenvolin.QB.M.SceID, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      _notation = AddColumn(Zenvidex.Fenvolin.QB.M.SceNotation, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _name = AddColumn(Zenvidex.Fenvolin.QB.M.SceName, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _number = AddColumn(Zenvidex.Fenvolin.QB.M.SceNumber, Zenvidex.Fenvolin.Data.PropertyType.Text);
      // The component's link type uses one Identifier key followed by Text notation, comment and
      // UID columns. The collection's link type below repeats the same four-column shape.
      _linkTypeId = AddColumn(Zenvidex.Fenvolin.QB.M.SceLinkTypeId, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      _linkTypeNotation = AddColumn(Zenvidex.Fenvolin.QB.M.SceLinkTypeNotation, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _linkTypeComment = AddColumn(Zenvidex.Fenvolin.QB.M.SceLinkTypeComment, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _linkTypeUid = AddColumn(Zenvidex.Fenvolin.QB.M.SceLinkTypeUid, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _quantity = AddColumn(Zenvidex.Fenvolin.QB.M.SceQuantity, Zenvidex.Fenvolin.Data.PropertyType.Float);
      _measureId = AddColumn(Zenvidex.Fenvolin.QB.M.SceUnitId, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      _measureNotation = AddColumn(Zenvidex.Fenvolin.QB.M.SceUnitNotation, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _measureName = AddColumn(Zenvidex.Fenvolin.QB.M.SceUnitNnme, Zenvidex.Fenvolin.Data.PropertyType.Text);
      // This is the component's own comment. The collection's comment is a separate column
      // registered under a different source name at the end of the collection block.
      _comment = AddColumn(Zenvidex.Fenvolin.QB.M.SceComment, Zenvidex.Fenvolin.Data.PropertyType.Text);
      // The collection block runs from here to the collection comment: 12 columns, of which the
      // collection ID, link-type ID and status ID are Identifier and the other nine are Text.
      _collectionId = AddColumn(Zenvidex.Fenvolin.QB.M.ScoColID, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      _collectionName = AddColumn(Zenvidex.Fenvolin.QB.M.ScoColName, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _collectionNotation = AddColumn(Zenvidex.Fenvolin.QB.M.ScoColNotation, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _collectionLinkTypeId = AddColumn(Zenvidex.Fenvolin.QB.M.ScoColLinkTypeID, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      _collectionLinkTypeNotation = AddColumn(Zenvidex.Fenvolin.QB.M.ScoColLinkTypeNotation, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _collectionLinkTypeComment = AddColumn(Zenvidex.Fenvolin.QB.M.ScoColLinkTypeComment, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _collectionLinkTypeUid = AddColumn(Zenvidex.Fenvolin.QB.M.ScoColLinkTypeUID, Zenvidex.Fenvolin.Data.PropertyType.Text);
      // Status follows the same key-plus-text shape as the link type, with a Name column where the
      // link type has Comment.
      _collectionStatusId = AddColumn(Zenvidex.Fenvolin.QB.M.ScoColStatusID, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      _collectionStatusNotation = AddColumn(Zenvidex.Fenvolin.QB.M.ScoColStatusNotation, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _collectionStatusName = AddColumn(Zenvidex.Fenvolin.QB.M.ScoColStatusName, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _collectionStatusUid = AddColumn(Zenvidex.Fenvolin.QB.M.ScoColStatusUID, Zenvidex.Fenvolin.Data.PropertyType.Text);
      _collectionComment = AddColumn(Zenvidex.Fenvolin.QB.M.ScoComment, Zenvidex.Fenvolin.Data.PropertyType.Text);
      // The nomenclature columns come after the collection block here, whereas Components
      // registers them right after its owner column. Each view fixes its own registration order.
      _nomenclatureId = AddColumn(Zenvidex.Fenvolin.QB.M.SceNomID, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
      _nomenclatureNotation = AddColumn(Zenvidex.Fenvolin.QB.M.SceNomNotation, Zenvidex.Fenvolin.Data.PropertyType.Text);
      // This is the last of 28 registrations: 7 Identifier, 1 Float and 20 Text columns.
      _nomenclatureName = AddColumn(Zenvidex.Fenvolin.QB.M.SceNomName, Zenvidex.Fenvolin.Data.PropertyType.Text);
    }
    #endregion
  }
}
