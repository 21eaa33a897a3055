/*
 * Constants the report designer names: the extension of a report layout file, as XtraReport.SaveLayout
 * writes it and XtraReport.FromFile reads it back.
 */
namespace Zenvidex.Fenvolin.Forms.Reporting
{
	internal static class FenvolinConstants
	{
		public const string ReportSuffix = ".repx";
	}
}
