/*
 * Report subsystem for COM: template lists by folder, employee report lists, and the queries of
 * one template. Two Form variants take an extra string, which for templates is the parameter named
 * FormReportTemplates.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Подсистема отчетов
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("ACCA8FF2-A9C7-402f-B6FE-889ECB05AADD")]
	[ComVisible(true)]
	public interface IReportSystem : ISubsystem {
		IReportTemplates	ReportTemplates (object folderId, CatalogOptions catalogOptions);
		IReportTemplates	FormReportTemplates (object folderId, CatalogOptions catalogOptions, string FormReportTemplates);
		IEmployeeReports	EmployeeReports ();
		IEmployeeReports	FormEmployeeReports (string formNotation);
		ITemplateQueries	TemplateQueries (long templateId);
		[System.Obsolete ("Проверить название!")]
		ITemplateQueries	GetUseDialogQuery (long reportId);
	}
}
