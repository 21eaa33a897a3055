/*
 * Turns a stored Excel report template into a filled report file, and checks the XML data of an
 * existing workbook. The employee report overloads first map the employee report record to a
 * report ID and then call ExecuteReport. Every ExecuteReport overload reaches ExecTemplate.
 * ExecTemplate writes the template bytes to fileName and then hands that same file to the
 * runtime-loaded reporter, with either a SqlQuery or a DataTable. CheckXmlData instead opens an
 * existing file in an Excel instance, lets the reporter inspect it, and always closes the workbook
 * afterwards.
 */
using System;
using System.Data;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// 执行报表导出工具
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class ExecExcelReport
	{
        public const string ExcelExtension = ".xlsx";

        /// <summary>
        /// 执行人员模板报表
        /// </summary>
        /// <param name="employeeReportId">人员报表标识</param>
        /// <param name="fileName">报表文件名</param>
        /// <param name="dataSource">数据源</param>
        public static bool ExecuteEmployeeReport(long employeeReportId, string fileName, DataObjectList dataSource)
        {
            // GetReportId returns -1 when no employee report row has this ID. Any negative result,
            // including a negative stored report ID, therefore counts as missing and stops here
            // before any file is written.
            long reportId = ReporterWrapper.GetReportId(employeeReportId);
            if (reportId < 0)
            {
                throw new ExecExcelReportException(null, (string)(Translate)MainTitle.ExecExcelReportEmployeeReportIdParameterError);
            }

            return ExecuteReport(reportId, fileName, dataSource);
        }

        /// <summary>
        /// 执行人员模板报表
        /// </summary>
        /// <param name="employeeReportId">人员报表标识</param>
        /// <param name="fileName">报表文件名</param>
        /// <param name="dataSource">数据源</param>
        public static bool ExecuteEmployeeReport(long employeeReportId, string fileName, DataTable dataSource)
        {
            // Same lookup and failure rule as the DataObjectList overload; only the data source
            // type differs.
            long reportId = ReporterWrapper.GetReportId(employeeReportId);
            if (reportId < 0)
            {
                throw new ExecExcelReportException(null, (string)(Translate)MainTitle.ExecExcelReportEmployeeReportIdParameterError);
            }

            return ExecuteReport(reportId, fileName, dataSource);
        }

		/// <summary>
		/// 执行报表模板
		/// </summary>
		/// <param name="reportId">报表标识</param>
		/// <param name="fileName">报表文件名</param>
		/// <param name="dataSource">报表数据源(DataTable)</param>
        public static bool ExecuteReport(long reportId, string fileName, DataTable dataSource)
		{
			return ExecTemplate(reportId, fileName, dataSource);
		}

		/// <summary>
		/// 执行报表模板
		/// </summary>
		/// <param name="reportId">报表标识</param>
		/// <param name="fileName">报表文件名</param>
		/// <param name="dataSource">报表数据源(BizObjectList)</param>        
        public static bool ExecuteReport(long reportId, string fileName, DataObjectList dataSource)
		{
			// A null list passes a null query through to the reporter. Otherwise the list's
			// PublicSqlQuery, not its loaded rows, is what drives the report.
			return ExecTemplate(reportId, fileName, dataSource == null ? null : dataSource.PublicSqlQuery);
		}

        public static void CheckXmlData(string reportFileName)
        {
            // Checked first, so a missing path fails with a formatted message before Excel is
            // started.
            if (!System.IO.File.Exists(reportFileName))
            {
                throw new ExecExcelReportException(null, String.Format((string)(Translate)MainTitle.ExecExcelReportFileNameCheckError, reportFileName));
            }

            using (LBCom excelApp = GetExcelApp())
            {
                using (LBComMember theWorkBooks = new LBComMember(excelApp["WorkBooks"]))
                {
                    using (LBComMember workBook = new LBComMember(theWorkBooks.Invoke("Open", reportFileName)))
                    {
                        try
                        {
                            ReporterWrapper.CheckXmlData(excelApp.Instance);
                            GCExtensions.CollectAggressive();
                        }
                        finally
                        {
                            // Closing in finally keeps the workbook from staying open in the Excel
                            // instance when the check throws. The using blocks then release the
                            // wrappers, innermost first.
                            workBook.Invoke("Close");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Excel is started with alerts and screen updating off, so opening and checking a workbook
        /// shows no dialogs or redraws.
        /// </summary>
        private static LBCom GetExcelApp()
        {
            LBCom result = new LBCom(Type.GetTypeFromProgID("Excel.Application"));
            result["DisplayAlerts"] = false;
            result["ScreenUpdating"] = false;
            return result;
        }
 
        /// <summary>
        /// Order matters: the template must be written to fileName before the reporter opens it.
        /// Any existing file at that path is overwritten.
        /// </summary>
        private static bool ExecTemplate(long reportId, string fileName, SqlQuery sqlCurrentQuery)
        {
            ReporterWrapper.SaveTemlateToFile(fileName, reportId);
            return ReporterWrapper.ExecuteReport(fileName, sqlCurrentQuery);
       }
        
        private static bool ExecTemplate(long reportId, string fileName, DataTable dataSource)
        {
            ReporterWrapper.SaveTemlateToFile(fileName, reportId);
            return ReporterWrapper.ExecuteReport(fileName, dataSource);
        }
	}
}
