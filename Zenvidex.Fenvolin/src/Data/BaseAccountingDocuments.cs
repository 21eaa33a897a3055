/*
 * Sets up a list of base accounting documents filtered by a warehouse. Created points inserts and
 * updates at stored procedures. BuildQuery extends the inherited select so it keeps only documents
 * whose ObjectID equals a query parameter.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data {
  [Caption("Vogbit_BaseAccountingDocuments_BaseAccountingDocuments")]
  [DataSource(Zenvidex.Fenvolin.QB.Views.BaseAccDocs)]
  [ComVisible(false)]
  [Param("ObjectID", ParamType.LongInt, -1)]
  public sealed class BaseAccountingDocuments : LinkedAccountingDocumentsBase<
    BaseAccountingDocument>, IBaseAccountingDocuments {
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Created() {
      base.Created();
      // InsertSQL and UpdateSQL bind the same sixteen parameters in the same order. A field added
      // to one statement must also go into the other and into both procedure calls.
      this.InsertSQL = "exec [sp_InsertBaseAccDoc] @ID, @Code, @Date, @Posted, @ObjectType, @DocumentType, @DocKind, "
                     + "@ResponsibleID, @ObjectID, @ObjectName, @ObjectTypeName, @FromWhichObject, "
                     + "@FromWhichObjectID, @FromWhichObjectName, @AdvancedWarehouseID, @Comment";
      this.UpdateSQL = "exec [sp_UpdateBaseAccDoc] @ID, @Code, @Date, @Posted, @ObjectType, @DocumentType, @DocKind, "
                     + "@ResponsibleID, @ObjectID, @ObjectName, @ObjectTypeName, @FromWhichObject, "
                     + "@FromWhichObjectID, @FromWhichObjectName, @AdvancedWarehouseID, @Comment";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void BuildQuery() {
      base.BuildQuery();
      // base.BuildQuery must run first, because it builds the select and its From list, which this
      // method then looks up by DataSourceAlias and narrows.
      SelectQuery Select = base.SelectSqlQuery.FirstQuery;
      BaseAccDocs accD = (BaseAccDocs)Select.From[DataSourceAlias()];
      // The parameter is added as a LongInt, and the filter keeps only rows whose ObjectID equals
      // whatever value is assigned to ObjectID on the list's query parameters.
      QueryParameter advWarID = SelectSqlQuery.Parameters.Add("ObjectID", PropertyType.LongInt);
      Select.Where.EqualTo(accD.ObjectID, advWarID);
    }
  }
}
