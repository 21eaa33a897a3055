/*
 * Chooses which templates the report template grid shows from the form parameters; columns and
 * drag-and-drop come from the base grid.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Reporting;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

/// <summary>
///     Грид для формы отчета.
/// </summary>
[ObjectGridAttributes(false)]
public class FormReportTemplatesGridForm : BaseReportTemplatesGridForm
{
	/// <summary>
	///     Конструктор.
	/// </summary>
	/// <param name="app">Ссылка на экземпляр расширяемого приложения.</param>
	public FormReportTemplatesGridForm(IExtensibleApplication app)
		: base(app)
	{
	}

	/// <summary>
	///     Возвращает источник данных.
	/// </summary>
	/// <returns>Возвращает источник данных.</returns>
	protected override BizObjectList GetDataSource()
	{
		// A positive SelectedReportID takes priority, and the grid shows just that one object.
		// Otherwise both ReportTypeID and ParentIDs must be assigned, or no data source is
		// returned; catalog options are built from all form parameters.
		if (!FormParams.NotAssigned("SelectedReportID") && FormParams["SelectedReportID"].AsLongInt > 0)
			return DataApplication.General.GetObjectByID(FormParams["SelectedReportID"].AsLongInt);
		if (FormParams.NotAssigned("ReportTypeID") || FormParams.NotAssigned("ParentIDs"))
			return null;
		return DataApplication.Reports.FormReportTemplates(
			FormParams["ReportTypeID"].AsInteger, GetCatalogOptions(FormParams), FormParams["ReportFormName"].AsString
		);
	}
}
