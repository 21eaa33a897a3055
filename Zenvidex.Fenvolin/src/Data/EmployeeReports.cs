/*
 * Keeps each user's own list of reports. It writes rows to the EmployeeReports table and reads
 * them through the EmployeeReports view. Created fixes the insert, update and delete statements
 * and captures the current user id. BuildQuery then builds a select limited to that user, narrowed
 * by the FormNotation parameter when it is set and ordered by SortOrder. It also builds a refresh
 * query that re-reads a single row by ID. ReportSystem.FormEmployeeReports fills that parameter
 * after the list has been created.
 */
using System;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
  /// <summary>
  /// The FormNotation parameter defaults to an empty string, and an empty string means no form
  /// filter in BuildQuery.
  /// </summary>
  [ComVisible(false)]
  [Param("FormNotation", ParamType.String, "")]
  [Caption("Vogbit_EmployeeReports_MyReports")]
  public sealed class EmployeeReports : DataObjectList<EmployeeReport>, IEmployeeReports
  {
    /// <summary>
    /// Set once in Created from Application.CurrentUserId, so the list keeps showing the user who
    /// was current when it was created.
    /// </summary>
    private long _currentEmployeeId;
    #region Property platts
    #region Cosy platts
    /// <summary>
    /// «ID» platts.
    /// </summary>
    public Zenvidex.Fenvolin.Data.PropertyDef ID { get { return PropertyDefs[CommonObjectProperties.ID]; } }

    /// <summary>
    /// «Ordering» platts.
    /// </summary>
    public Zenvidex.Fenvolin.Data.PropertyDef SortOrder { get { return PropertyDefs[CommonObjectProperties.SortOrder]; } }

    /// <summary>
    /// «Employee» platts.
    /// </summary>
    public Zenvidex.Fenvolin.Data.PropertyDef EmployeeID { get { return PropertyDefs[CommonObjectProperties.EmployeeID]; } }
    #endregion Cosy platts

    /// <summary>
    /// «ID учтённый отчета» platts. Наименование поля: ReportID
    /// </summary>
    public Zenvidex.Fenvolin.Data.PropertyDef ReportID { get { return PropertyDefs[DynaWebReportSystemProperties.ReportID]; } }

    /// <summary>
    /// «Название» platts. Наименование поля: Name
    /// </summary>
    public Zenvidex.Fenvolin.Data.PropertyDef Name { get { return PropertyDefs[CommonObjectProperties.Name]; } }

    /// <summary>
    /// «Комментарий» platts. Наименование поля: Comment
    /// </summary>
    public Zenvidex.Fenvolin.Data.PropertyDef Comment { get { return PropertyDefs[CommonObjectProperties.Comment]; } }

    /// <summary>
    /// «Код формы» platts. Наименование параметра: FormNotation
    /// </summary>
    public Zenvidex.Fenvolin.Data.FieldPropertyDef FormNotation { get { return (Zenvidex.Fenvolin.Data.FieldPropertyDef)PropertyDefs[CommonObjectProperties.FormNotation]; } }

    /// <summary>
    /// «Признак новой формы» platts. Наименование поля: NewFormat
    /// </summary>
    public Zenvidex.Fenvolin.Data.PropertyDef NewFormat { get { return PropertyDefs[DynaWebReportSystemProperties.NewFormat]; } }
    #endregion Property platts

    /// <summary>
    /// ID is left out of the insert, and update and delete find the row by ID alone, so the same
    /// statements serve every user's rows.
    /// </summary>
    protected override void Created()
    {
      base.Created();
      this.InsertSQL = "INSERT INTO [EmployeeReports] ([SortOrder], [Name], [Comment], [EmployeeID], [FormNotation], [NewFormat]) VALUES (@SortOrder, @Name, @Comment, @EmployeeID, @FormNotation, @NewFormat)";
      this.UpdateSQL = "UPDATE [EmployeeReports] SET [SortOrder] = @SortOrder, [Name] = @Name, [Comment] = @Comment, [EmployeeID] = @EmployeeID, [FormNotation] = @FormNotation, [NewFormat] = @NewFormat WHERE [ID] = @ID";
      this.DeleteSQL = "DELETE FROM [EmployeeReports] WHERE [ID] = @ID";
      this._currentEmployeeId = this.Application.CurrentUserId;
    }

    protected override void BuildQuery()
    {
      base.BuildQuery();
      this.SelectSqlQuery = null;
      var sq = this.SelectSqlQuery.CreateQuery();
      SelectSqlQuery.Add(sq);
      var view = sq.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.EmployeeReports>("view");
      sq.Columns.AddAllColumns(view);
      // The clone is taken before the employee and form conditions are added to sq, so the refresh
      // query filters only by ID and can re-read any single row.
      this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
      var rq = this.RefreshSqlQuery.FirstQuery;
      var rv = (Zenvidex.Fenvolin.QB.Schema.Views.EmployeeReports)rq.From["view"];
      var idParam = RefreshSqlQuery.Parameters.Add(CommonObjectProperties.ID, PropertyType.Identifier);
      rq.Where.EqualTo(rv.ID, idParam);
      // The user id is compared as a value, not bound as a parameter, so it is fixed when the
      // query is built.
      sq.Where.EqualTo(view.EmployeeID, _currentEmployeeId);
      // Example: with FormNotation "" the list holds all of the user's reports, and with a form
      // code it holds only the reports whose FormNotation equals that code.
      if (!string.IsNullOrEmpty(Params[CommonObjectProperties.FormNotation].AsString))
      {
        var param = SelectSqlQuery.Parameters.Add(CommonObjectProperties.FormNotation, PropertyType.Text);
        sq.Where.EqualTo(view.FormNotation, param);
      }
      sq.OrderBy.Add(view.SortOrder);
    }
  }

  [Serializable]
  [ComVisible(false)]
  public class EmployeeReportsException : CustomException
  {
    /// <summary>
    /// Always reports ErrorCode.Generic.
    /// </summary>
    public EmployeeReportsException(object sender, string message)
      : base(sender, message, ErrorCode.Generic)
    {
    }
    /// <summary>
    /// Serialization constructor, needed so this [Serializable] exception can be rebuilt when it is
    /// deserialized.
    /// </summary>
    protected EmployeeReportsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context)
    {
    }
  }
}
