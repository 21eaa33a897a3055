/*
 * Lists report templates from the Templates view, filtered by owning form, and stores them through
 * explicit insert and update statements. BuildQuery drops the template bytes from the select and
 * puts a NULL placeholder in their place. It adds the DataIsNull and DataModified columns that
 * ReportTemplate.Data names in its attributes, and the bytes themselves are fetched by that
 * property's RefreshSQL. An empty FormNotation parameter selects only templates with no form, and
 * a non-empty one selects only that form's templates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
  [Param("FormNotation", ParamType.String, "")]
  [Caption("Vogbit_ReportTemplates_ReportTemplates")]
  [ComVisible(false)]
  [ObjectType(SystemObjectTypes.ReportTemplates)]
  [DataSource(Zenvidex.Fenvolin.QB.Views.Templates)]
  public sealed class ReportTemplates : MultiArrangedObjects<ReportTemplate>, IReportTemplates
  {
    /// <summary>
    /// Every column is bound to a parameter of the same name, and the update finds the row by ID.
    /// </summary>
    protected override void Created()
    {
      base.Created();
      this.InsertSQL = "INSERT INTO [Templates] ([SortOrder], [Name], [Comment], [UID], [Data], [FormNotation], [ParameterFormType], [NewFormat]) VALUES (@SortOrder, @Name, @Comment, @UID, @Data, @FormNotation, @ParameterFormType, @NewFormat)";
      this.UpdateSQL = "UPDATE [Templates] SET [SortOrder] = @SortOrder, [Name] = @Name, [Comment] = @Comment, [UID] = @UID, [Data] = @Data, [FormNotation] = @FormNotation, [ParameterFormType] = @ParameterFormType, [NewFormat] = @NewFormat WHERE [ID] = @ID";
    }

    protected override void BuildQuery()
    {
      base.BuildQuery();
      var query = SelectSqlQuery.FirstQuery;
      // Assumes that the first source of the base query is the Templates view named by the
      // DataSource attribute.
      var tables = (Zenvidex.Fenvolin.QB.Schema.Views.Templates)query.From[0];

      // Replaces the real Data column with a NULL of the same name, so listing templates never
      // reads their bytes.
      query.Columns.Remove(query.Columns[ReportTemplateProperties.Data]);
      query.Columns.Add(Null.CastAs(PropertyType.Binary), ReportTemplateProperties.Data);
      // DataIsNull is true when the stored Data is NULL and false otherwise. For example, a
      // template with stored bytes gets 0, cast to false.
      query.Columns.Add(tables.Data.IsNull().When().Then(1).Else(0).End().CastAs(PropertyType.Boolean), ReportTemplateProperties.DataIsNull);
      // DataModified is always false for rows read by this list.
      query.Columns.Add(0.CastAs(PropertyType.Boolean), ReportTemplateProperties.DataModified);

      // Example: with FormNotation "" only form-less templates are returned, and with a form code
      // only that form's templates are returned, never both groups.
      if (string.IsNullOrEmpty(this.Params[CommonObjectProperties.FormNotation].AsString))
        query.Where.IsNull(query.From[0].Columns[ReportTemplateProperties.FormNotation]);
      else
      {
        var param = this.SelectSqlQuery.Parameters.Add(CommonObjectProperties.FormNotation, PropertyType.Text);
        query.Where.EqualTo(query.From[0].Columns[CommonObjectProperties.FormNotation], param);
      }
      // NewFormat is read straight from the view.
      query.Columns.Add(tables.NewFormat);
    }

    #region Property platts
    /// <summary>
    /// «Наименование» platts. Наименование поля: Name
    /// </summary>
    public Zenvidex.Fenvolin.Data.PropertyDef Name { get { return PropertyDefs[CommonObjectProperties.Name]; } }

    /// <summary>
    /// «Комментарий» platts. Наименование поля: Comment
    /// </summary>
    public Zenvidex.Fenvolin.Data.PropertyDef Comment { get { return PropertyDefs[CommonObjectProperties.Comment]; } }    

    /// <summary>
    /// «UID» platts. Наименование поля: UID
    /// </summary>
    public Zenvidex.Fenvolin.Data.PropertyDef UID { get { return PropertyDefs[CommonObjectProperties.UID]; } }

    /// <summary>
    /// Данные шаблона. Наименование поля: Data
    /// </summary>
    public Zenvidex.Fenvolin.Data.PropertyDef Data { get { return PropertyDefs[ReportTemplateProperties.Data]; } }

    /// <summary>
    /// «Код формы-владельца» platts. Наименование параметра: FormNotation
    /// </summary>
    public Zenvidex.Fenvolin.Data.FieldPropertyDef FormNotation { get { return (Zenvidex.Fenvolin.Data.FieldPropertyDef)PropertyDefs[CommonObjectProperties.FormNotation]; } }

    /// <summary>
    /// «Тип формы параметров» platts. Наименование поля: ParameterFormType
    /// </summary>
    public Zenvidex.Fenvolin.Data.FieldPropertyDef ParameterFormType { get { return (Zenvidex.Fenvolin.Data.FieldPropertyDef)PropertyDefs[ReportTemplateProperties.ParameterFormType]; } }

    /// <summary>
    /// «Признак нового формата» platts. Наименование поля: NewFormat
    /// </summary>
    public Zenvidex.Fenvolin.Data.FieldPropertyDef NewFormat { get { return (Zenvidex.Fenvolin.Data.FieldPropertyDef)PropertyDefs[DynaWebReportSystemProperties.NewFormat]; } }

    #endregion Property platts
  }
}
