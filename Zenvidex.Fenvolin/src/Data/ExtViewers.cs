/*
 * Loads the viewer links of one extension, ordered by Position, and saves them through named
 * stored procedures. BuildQuery makes two queries from one base: the select, filtered by the
 * ExtensionID parameter (default -1), and a refresh query that reloads a single row by ID.
 * Applying changes or deleting a row clears the UI cache of extension viewers afterwards.
 */
using Zenvidex.Fenvolin;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data {
  [Caption("Fenvolin_ExtViewers_ViewerByExtensions")]
  [ComVisible(false)]
  [ObjectTypeAttribute(SystemObjectTypes.Extensions)]
  [Param("ExtensionID",ParamType.LongInt, -1)]
  public sealed class ExtViewers: DataObjectList<ExtViewer>, IExtViewers {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Created() {
      base.Created();
      this.InsertSQL="spEXT_VIEWERS_INSERT";
      this.UpdateSQL="spEXT_VIEWERS_UPDATE";
      this.DeleteSQL="spEXT_VIEWERS_DELETE";
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void BuildQuery() {
      base.BuildQuery();
      this.SelectSqlQuery = SqlQuery.CreateWithQuery();
      Zenvidex.Fenvolin.QB.Schema.Views.ExtViewers viewers  = this.SelectSqlQuery.FirstQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.ExtViewers>("viewers");
      SelectSqlQuery.FirstQuery.Columns.AddAllColumns(viewers);
      // Cloned before the ordering and the extension filter are added, so the refresh query
      // selects the same columns but filters only by ID.
      SqlQuery refSqlQuery = this.SelectSqlQuery.Clone();
      SelectSqlQuery.FirstQuery.OrderBy.Add(viewers.Position);
      QueryParameter param = SelectSqlQuery.Parameters.Add("ExtensionID",PropertyType.Identifier);
      SelectSqlQuery.FirstQuery.Where.EqualTo(viewers.ExtensionID,param);
      param  = refSqlQuery.Parameters.Add("ID",PropertyType.Identifier);
      // From[0] is the viewers view, so its ID column is the link's own ID.
      refSqlQuery.FirstQuery.Where.EqualTo(refSqlQuery.FirstQuery.From[0].Columns["ID"],param);
      this.RefreshSqlQuery = refSqlQuery;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void ApplyInternal() {
      // The cache is cleared after the base has applied, so stale viewer lookups are not reused
      // once changes are applied.
      base.ApplyInternal();
      this.Application.UI.ClearExtViewersCache();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void DeleteInternal(BizObject bizObject) {
      base.DeleteInternal(bizObject);
      this.Application.UI.ClearExtViewersCache();
    }
    /// <summary>
    /// Description maps to the Comment field, matching the FieldName on ExtViewer.Description.
    /// </summary>
    public FieldPropertyDef Description {[MethodImpl(MethodImplOptions.NoInlining)] get {return (FieldPropertyDef)PropertyDefs["Comment"];} }
    public FieldPropertyDef ViewerId {[MethodImpl(MethodImplOptions.NoInlining)] get {return (FieldPropertyDef)PropertyDefs["ViewerId"];} }
    public FieldPropertyDef ExtensionID {[MethodImpl(MethodImplOptions.NoInlining)] get {return (FieldPropertyDef)PropertyDefs["ExtensionID"];} }
    public FieldPropertyDef ID {[MethodImpl(MethodImplOptions.NoInlining)] get {return (FieldPropertyDef)PropertyDefs["ID"];} }
    public FieldPropertyDef Position {[MethodImpl(MethodImplOptions.NoInlining)] get {return (FieldPropertyDef)PropertyDefs["Position"];} }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ExtViewers():base() {
    }
  }
}
