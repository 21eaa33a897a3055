using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Reporting;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraReports.UI;

namespace Zenvidex.Fenvolin.Main;

/// <summary>
/// Форма отчета.
/// </summary>
[Caption("Fenvolin_Main_ReportTemplatesForm_ReportTemplates")]
[ObjectType(SystemObjectTypes.ReportTemplates)]
[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ReportTemplate32")]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ReportTemplate")]
[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
[MasterForm(typeof(FormReportTemplatesGridForm))]
public class FormReportTemplatesForm : BaseReportTemplateForm
{
	/// <summary>
	/// Конструктор.
	/// </summary>
	/// <param name="app">Ссылка на экземпляр расширяемого приложения.</param>
	public FormReportTemplatesForm(IExtensibleApplication app)
		: base(app)
	{
	}
}
