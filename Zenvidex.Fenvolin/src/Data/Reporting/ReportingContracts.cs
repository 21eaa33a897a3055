/*
 * Declares reporting contracts: a report exposes its id, name and DevExpress XtraReport, a data
 * source exposes its name, and a connection holder takes DevExpress connection parameters. Report
 * files use the .repx extension.
 */
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.XtraReports.UI;

namespace Zenvidex.Fenvolin.Data.Reporting
{
	internal interface IConnectionParameters
	{
		void SetParameters(DataConnectionParametersBase parameters);
	}

	public interface IReport
	{
		long Id { get; }
		string Name { get; }
		XtraReport XtraReport { get; }
	}

	public interface IReportDataSource
	{
		string Name { get; }
	}

	public static class ReportFile
	{
		public const string Extension = ".repx";
	}
}
