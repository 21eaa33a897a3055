/*
 * Declares the generic base for tree-ordered lists of component items, exposing each column of a
 * component row as a PropertyDef. Every getter looks its definition up in the inherited
 * PropertyDefs collection on each call, keyed by a string from VFS.New, and nothing is cached
 * here. The Source* keys are the same keys that Components.BuildQuery uses as aliases for the
 * joined source component and its collection, so those definitions describe values read through
 * that query's left joins. The Param attribute declares a LongInt parameter whose default is -1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
  /// <summary>
  /// Subclasses supply the query and the SQL statements, and the new() constraint lets the base
  /// list construct T instances itself.
  /// </summary>
  [ComVisible(false)]
  [Param("CollectionID", ParamType.LongInt, -1)]
  [Caption("Fenvolin_Components")]
  public abstract class BaseComponents<T> : TreeObjectList<T> where T : BaseComponent, new()
  {
    /// <summary>
    /// Protected, so the class can only be created as a subclass such as Components, and it does no
    /// setup of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected BaseComponents()
    {
    }

    /// <summary>
    /// Its key is also used by Components to read the ID column of a source component row, and that
    /// value is then stored into SourceComponentID.
    /// </summary>
    public PropertyDef ID
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(31818)];
    }

    public PropertyDef ParentID
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(35482)];
    }

    public PropertyDef OwnerID
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(33268)];
    }

    /// <summary>
    /// The same key reads the nomenclature column from the single-row results in
    /// Components.GetNomenclatureID and Components.InitializeBizObject.
    /// </summary>
    public PropertyDef NomenclatureID
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(32472)];
    }

    public PropertyDef NomenclatureNotation
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(32620)];
    }

    public PropertyDef NomenclatureName
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(32664)];
    }

    public PropertyDef ImageIndex
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(35582)];
    }

    /// <summary>
    /// The same key reads the link type column from the source row when Components copies a source
    /// component.
    /// </summary>
    public PropertyDef LinkTypeID
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(31896)];
    }

    public PropertyDef LinkTypeNotation
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(31920)];
    }

    public PropertyDef LinkTypeComment
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(33676)];
    }

    public PropertyDef LinkTypeUID
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(31956)];
    }

    /// <summary>
    /// TreeLevel, ParentID and SortOrder, in that order, are the sort keys of the Components
    /// select, so rows arrive one tree depth at a time.
    /// </summary>
    public PropertyDef TreeLevel
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(35502)];
    }

    public PropertyDef SortOrder
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(32996)];
    }

    public PropertyDef FullPath
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(35524)];
    }

    public PropertyDef Number
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(31826)];
    }

    public PropertyDef Comment
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(31842)];
    }

    public PropertyDef Quantity
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(32526)];
    }

    public PropertyDef MeasureID
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(32504)];
    }

    public PropertyDef MeasureNotation
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(32700)];
    }

    public PropertyDef MeasureName
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(32734)];
    }

    /// <summary>
    /// Set on a new item only when it is added from a source component; for rows with no source,
    /// the source columns below come back null through the left joins.
    /// </summary>
    public PropertyDef SourceComponentID
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(35544)];
    }

    /// <summary>
    /// Filled from the Number column of the second component view, the one joined on
    /// SourceComponentID.
    /// </summary>
    public PropertyDef SourceComponentNumber
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89404)];
    }

    public PropertyDef SourceNomenclatureID
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89256)];
    }

    public PropertyDef SourceNomenclatureNotation
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89300)];
    }

    public PropertyDef SourceNomenclatureName
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89356)];
    }

    /// <summary>
    /// These three come from the collection that owns the source component, not from this list's
    /// own collection.
    /// </summary>
    public PropertyDef SourceCollectionID
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89450)];
    }

    public PropertyDef SourceCollectionNotation
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89490)];
    }

    public PropertyDef SourceCollectionName
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89542)];
    }

    /// <summary>
    /// This is the nomenclature of the source component's owning collection, which is separate from
    /// SourceNomenclatureID, the source component's own nomenclature.
    /// </summary>
    public PropertyDef SourceOwnerNomenclatureID
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89754)];
    }

    public PropertyDef SourceOwnerNomenclatureName
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89874)];
    }

    public PropertyDef SourceOwnerNomenclatureNotation
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89808)];
    }

    /// <summary>
    /// The four link type fields are taken from the source component's collection view, so they can
    /// differ from this row's LinkTypeID.
    /// </summary>
    public PropertyDef SourceLinkTypeID
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89586)];
    }

    public PropertyDef SourceLinkTypeNotation
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89660)];
    }

    public PropertyDef SourceLinkTypeComment
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89708)];
    }

    public PropertyDef SourceLinkTypeUID
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(89622)];
    }

    public PropertyDef Parameters
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => PropertyDefs[VFS.New(105772)];
    }
  }
}
