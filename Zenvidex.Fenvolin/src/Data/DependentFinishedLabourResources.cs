/*
 * Lists the finished labour records linked to one planned labour resource, reading from the
 * DependentFinishedLabourResources view. Created sets the insert, update and delete statements
 * after base setup. BuildQuery narrows the base select to rows whose PlannedLabourResourceID
 * equals a parameter of that same name. That parameter is declared on the class with default -1
 * and the owner ID role.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data {
  [ComVisible(false)]
  [Param("PlannedLabourResourceID", ParamType.LongInt, (-1), PropertyRole.OwnerID)]
  [Caption("Vogbit_LabourResources_DependentFinishedLabourResourcesCaption")]
  [DataSource(Zenvidex.Fenvolin.QB.Views.DependentFinishedLabourResources)]
  public class DependentFinishedLabourResources: BaseLabourResources<DependentFinishedLabourResource>, IDependentFinishedLabourResources {

    /// <summary>
    /// Returns the definition untyped as PropertyDef, unlike the casting accessors of the step
    /// list.
    /// </summary>
    public PropertyDef PlannedLabourResourceID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.PropertyDefs["PlannedLabourResourceID"];
      }
    }
    public PropertyDef FinishedLabourResourceID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.PropertyDefs["FinishedLabourResourceID"];
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] protected override void Created() {
      base.Created();
      // Eight columns are written, and ID is not among them. Mapped display values such as
      // EmployeeName or the LinkType fields are not stored by these statements.
      InsertSQL = "insert into [Documents].[dbo].[Vogbit_PlannedLabourResources_Items] " +
        "(" +
        "/*PlannedLabourResourceID*/PlannedLabourResourceID, " +
        "/*SortOrder*/SortOrder, " +
        "/*StandardHours*/StandardHours, " +
        "/*StartDate*/StartDate, " +
        "/*FinishDate*/FinishDate, " +
        "/*Comment*/Comment, " +
        "/*EmployeeID*/EmployeeID, " +
        "/*ObjectID*/ObjectID" +
        ") values (" +
        "@PlannedLabourResourceID, " +
        "@SortOrder, " +
        "@StandardHours, " +
        "@StartDate, " +
        "@FinishDate, " +
        "@Comment, " +
        "@EmployeeID, " +
        "@ObjectID)";
      // Rewrites the same eight columns for the row whose ID equals @ID.
      UpdateSQL = "update [Documents].[dbo].[Vogbit_PlannedLabourResources_Items] set " +
        "/*PlannedLabourResourceID*/PlannedLabourResourceID = @PlannedLabourResourceID, " +
        "/*SortOrder*/SortOrder = @SortOrder, " +
        "/*StandardHours*/StandardHours = @StandardHours, " +
        "/*StartDate*/StartDate = @StartDate, " +
        "/*FinishDate*/FinishDate = @FinishDate, " +
        "/*Comment*/Comment = @Comment, " +
        "/*EmployeeID*/EmployeeID = @EmployeeID, " +
        "/*ObjectID*/ObjectID = @ObjectID" +
        " where /*ID*/ID = @ID";
      // Deletes from a different table than insert and update, matching by the item's own ID.
      DeleteSQL = "delete from [Documents].[dbo].[Vogbit_BaseResources_BaseItemsWithTimeLimit] where /*ID*/ID = @ID";
    }

    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void BuildQuery() {
      base.BuildQuery();
      // Runs after base.BuildQuery, so the first select and its From source already exist. The
      // From entry under DataSourceAlias() is cast to the typed view to reach its
      // PlannedLabourResourceID column.
      SelectQuery query = this.SelectSqlQuery.FirstQuery;
      Zenvidex.Fenvolin.QB.Schema.Views.DependentFinishedLabourResources q = (Zenvidex.Fenvolin.QB.Schema.Views.DependentFinishedLabourResources)query.From[DataSourceAlias()];
      // Uses the same name and LongInt type as the Param attribute on the class, then filters the
      // view column by equality to it.
      QueryParameter plannedLabourResourceId = this.SelectSqlQuery.Parameters.Add("PlannedLabourResourceID", Zenvidex.Fenvolin.Data.PropertyType.LongInt);
      query.Where.EqualTo(q.PlannedLabourResourceID, plannedLabourResourceId);
    }
  }


}
