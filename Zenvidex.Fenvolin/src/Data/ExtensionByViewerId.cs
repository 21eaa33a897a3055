/*
 * Loads every extension linked to one viewer ID: the list joins the viewer links to the extensions
 * and keeps the rows whose viewer ID matches the ID parameter. Each row is an ExtensionByViewerId,
 * which adds the ViewerId column to the Name and Comment of the extension base.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data {
  [ComVisible(false)]
  public sealed class ExtensionByViewerId: ExtensionBase, IExtensionByViewerId {
    private readonly GUIDFieldProperty _viewerId;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ExtensionByViewerId():base() {
      this._viewerId=new GUIDFieldProperty(this);
    }
    [IsRequired]
    [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
    [FieldName("ViewerId")]
    [Caption("Fenvolin_ExtViewers_ViewerId")]
    [Description("Fenvolin_ExtViewers_ViewerIdDescription")]
    public GUIDFieldProperty ViewerId  {[MethodImpl(MethodImplOptions.NoInlining)] get{ return _viewerId; } }

  }

  [Param("ID",ParamType.Object,null)]
  [ComVisible(false)]
  public sealed class ExtensionByViewerIds: DataObjectList<ExtensionByViewerId>, IExtensionByViewerIds {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void BuildQuery() {
      base.BuildQuery();
      this.SelectSqlQuery = SqlQuery.CreateWithQuery();
      Zenvidex.Fenvolin.QB.Schema.Views.ExtViewers viewerTable  = this.SelectSqlQuery.FirstQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.ExtViewers>("viewers");
      Zenvidex.Fenvolin.QB.Schema.Views.Extensions extension = this.SelectSqlQuery.FirstQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Extensions>("extensions");
      // Inner join: extensions with no viewer link, and links pointing at a missing extension,
      // drop out.
      SelectSqlQuery.FirstQuery.Joins.Add(viewerTable.InnerJoin(extension).On(viewerTable.ExtensionID.EqualTo(extension.ID)));
      // The selected columns line up with the ViewerId, ID, Comment and Name properties of the row
      // type.
      SelectSqlQuery.FirstQuery.Columns.Add(viewerTable.ViewerID);
      SelectSqlQuery.FirstQuery.Columns.Add(extension.ID);
      SelectSqlQuery.FirstQuery.Columns.Add(extension.Comment);
      SelectSqlQuery.FirstQuery.Columns.Add(extension.Name);
      QueryParameter param = SelectSqlQuery.Parameters.Add("ID",PropertyType.GUID);
      SelectSqlQuery.FirstQuery.Where.EqualTo(param,viewerTable.ViewerID);
      // The value is copied from the ID parameter while the query is built, and that parameter
      // defaults to null.
      param.Value = this.Params["ID"].Value;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ExtensionByViewerIds():base() {
    }
  }
}
