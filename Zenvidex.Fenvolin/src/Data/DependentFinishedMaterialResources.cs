/*
 * Sealed list of finished material records linked to one planned material resource, read from the
 * DependentFinishedMaterialResources view. After base creation, Created sets insert and update
 * statements on the planned material items table and a delete on a separate table. BuildQuery adds
 * an equality filter on PlannedMaterialResourceID, bound to a parameter named as in the class
 * Param attribute, whose declared default is -1.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data {
  [Param("PlannedMaterialResourceID", ParamType.LongInt, (-1), PropertyRole.OwnerID)]
  [Caption("Vogbit_MaterialResources_DependentFinishedMaterialResourcesCaption")]
  [ComVisible(false)]
  [DataSource(Zenvidex.Fenvolin.QB.Views.DependentFinishedMaterialResources)]
  public sealed class DependentFinishedMaterialResources: BaseMaterialResources<DependentFinishedMaterialResource>, IDependentFinishedMaterialResources {

    /// <summary>
    /// Plain PropertyDef lookups by name, without a cast.
    /// </summary>
    public PropertyDef PlannedMaterialResourceID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.PropertyDefs["PlannedMaterialResourceID"];
      }
    }
    public PropertyDef FinishedMaterialResourceID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.PropertyDefs["FinishedMaterialResourceID"];
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] protected override void Created() {
      base.Created();
      // Ten columns are written, and ID is not among them. Display values such as NomenclatureName
      // or SerialNumber are not stored by these statements.
      InsertSQL = "insert into [Documents].[dbo].[Vogbit_PlannedMaterialResources_Items] " +
        "(" +
        "/*PlannedMaterialResourceID*/PlannedMaterialResourceID, " +
        "/*SortOrder*/SortOrder, " +
        "/*Quantity*/Quantity, " +
        "/*MeasureID*/MeasureID, " +
        "/*NomenclatureID*/NomenclatureID, " +
        "/*ComponentQuantity*/ComponentQuantity, " +
        "/*ComponentNumber*/ComponentNumber, " +
        "/*SerialNumberID*/SerialNumberID, " +
        "/*BatchNomenclatureID*/BatchNomenclatureID, " +
        "/*ObjectID*/ObjectID" +
        ") values (" +
        "@PlannedMaterialResourceID, " +
        "@SortOrder, " +
        "@Quantity, " +
        "@MeasureID, " +
        "@NomenclatureID, " +
        "@ComponentQuantity, " +
        "@ComponentNumber, " +
        "@SerialNumberID, " +
        "@BatchNomenclatureID, " +
        "@ObjectID)";
      // Rewrites the same ten columns for the row whose ID equals @ID.
      UpdateSQL = "update [Documents].[dbo].[Vogbit_PlannedMaterialResources_Items] set " +
        "/*PlannedMaterialResourceID*/PlannedMaterialResourceID = @PlannedMaterialResourceID, " +
        "/*SortOrder*/SortOrder = @SortOrder, " +
        "/*Quantity*/Quantity = @Quantity, " +
        "/*MeasureID*/MeasureID = @MeasureID, " +
        "/*NomenclatureID*/NomenclatureID = @NomenclatureID, " +
        "/*ComponentQuantity*/ComponentQuantity = @ComponentQuantity, " +
        "/*ComponentNumber*/ComponentNumber = @ComponentNumber, " +
        "/*SerialNumberID*/SerialNumberID = @SerialNumberID, " +
        "/*BatchNomenclatureID*/BatchNomenclatureID = @BatchNomenclatureID, " +
        "/*ObjectID*/ObjectID = @ObjectID" +
        " where /*ID*/ID = @ID";
      // Deletes from a different table than insert and update, by the item's own ID.
      DeleteSQL = "delete from [Documents].[dbo].[Vogbit_BaseResources_BaseItemsWithNomenclature] where /*ID*/ID = @ID";
    }

    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void BuildQuery() {
      base.BuildQuery();
      // Depends on base.BuildQuery having built the first select. The From entry found under
      // DataSourceAlias() is cast to the typed view, so a different source type there would make
      // the cast throw.
      SelectQuery query = this.SelectSqlQuery.FirstQuery;
      Zenvidex.Fenvolin.QB.Schema.Views.DependentFinishedMaterialResources q = (Zenvidex.Fenvolin.QB.Schema.Views.DependentFinishedMaterialResources)query.From[DataSourceAlias()];
      // Adds a LongInt parameter and compares it for equality with the view's column, so only rows
      // for one planned material resource are returned.
      QueryParameter plannedMaterialResourceId = this.SelectSqlQuery.Parameters.Add("PlannedMaterialResourceID", Zenvidex.Fenvolin.Data.PropertyType.LongInt);
      query.Where.EqualTo(q.PlannedMaterialResourceID, plannedMaterialResourceId);
    }
  }


}
