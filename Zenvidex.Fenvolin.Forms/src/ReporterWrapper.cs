/*
 * Connects the forms code to a reporter assembly loaded at runtime and to the tables that hold
 * report templates. Each of the three reporter calls loads the assembly, creates a new Reporter
 * object and invokes one of its methods by reflection. Every such call passes the application's
 * ExtApp as the first argument. GetReportId and SaveTemlateToFile run single-parameter select
 * queries through the same application object. SaveTemlateToFile then writes the template's binary
 * data to disk through SaveDataToFile.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data;
using EmployeeReports = Zenvidex.Fenvolin.QB.Schema.Views.EmployeeReports;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// 报表包装类
	/// </summary>
    public class ReporterWrapper
    {
        public static void CheckXmlData(object excelApp)
        {
            // The reporter assembly is requested with this assembly's own public key token, so it
            // loads only if it is signed with the same key. Repeated loads return the assembly
            // that is already loaded.
            // An unsigned build has no token and asks for PublicKeyToken=null.
            string keyToken = Converter.ToHexString(Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken()) is { Length: > 0 } token ? token : "null";
            Assembly asm = Assembly.Load("Zenvidex.Fenvolin.Reporter, Version=0.0.0.0, Culture=neutral, PublicKeyToken=" + keyToken);
            object theReporter = FastActivator.CreateInstance(asm.GetType("Zenvidex.Fenvolin.Reporter.Reporter", false));
            // Looking the method up by name alone requires Reporter to have a single public method
            // with this name.
            theReporter.GetType().GetMethod("CheckXmlData").Invoke(
                theReporter, new object[] { Application.CurrentInstance.ExtApp, excelApp });
        }

        public static bool ExecuteReport(string fileName, SqlQuery sqlCurrentQuery)
        {
            string keyToken = Converter.ToHexString(Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken()) is { Length: > 0 } token ? token : "null";
            Assembly asm = Assembly.Load("Zenvidex.Fenvolin.Reporter, Version=0.0.0.0, Culture=neutral, PublicKeyToken=" + keyToken);
            object theReporter = FastActivator.CreateInstance(asm.GetType("Zenvidex.Fenvolin.Reporter.Reporter", false));
            // The explicit parameter types select the SqlQuery overload of Reporter.ExecuteReport.
            // The DataTable version below differs only in the third type.
            object retVal = theReporter.GetType().GetMethod("ExecuteReport",
                new Type[] { Application.CurrentInstance.ExtApp.GetType(), typeof(string), typeof(SqlQuery) })
               .Invoke(theReporter, new object[] { Application.CurrentInstance.ExtApp, fileName, sqlCurrentQuery });

            // The unboxing cast throws if the reporter returns anything other than a bool.
            return (bool)retVal;
        }

        public static bool ExecuteReport(string fileName, DataTable currentItems)
        {
            string keyToken = Converter.ToHexString(Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken()) is { Length: > 0 } token ? token : "null";
            Assembly asm = Assembly.Load("Zenvidex.Fenvolin.Reporter, Version=0.0.0.0, Culture=neutral, PublicKeyToken=" + keyToken);
            object theReporter = FastActivator.CreateInstance(asm.GetType("Zenvidex.Fenvolin.Reporter.Reporter", false));
            object retVal = theReporter.GetType().GetMethod("ExecuteReport",
                new Type[] { Application.CurrentInstance.ExtApp.GetType(), typeof(string), typeof(DataTable) })
                .Invoke(theReporter, new object[] { Application.CurrentInstance.ExtApp, fileName, currentItems });

            return (bool)retVal;
        }

        public static long GetReportId(long employeeReportId)
        {
            SelectQuery sql = SqlQuery.CreateSelectQuery();
            EmployeeReports er = sql.From.AddView<EmployeeReports>();
            sql.Columns.Add(er.ReportID);
            QueryParameter param = sql.Parameters.Add("ID", PropertyType.LongInt);
            sql.Where.EqualTo(er.ID, param);
            sql.Parameters["ID"].Value = employeeReportId;

            BizObjectList qr = Application.CurrentInstance.ExtApp.Application.ExecuteQuery(sql);
            // Only the first row's first column, the ReportID, is used. A result of -1 tells
            // callers that no row matched.
            if (qr.Count > 0)
            {
                return qr[0][0].AsLongInt;
            }

            return -1;
        }

        public static string SaveTemlateToFile(string fileName, long templateId)
        {
            SelectQuery sql = SqlQuery.CreateSelectQuery();
            Templates temp = sql.From.AddView<Templates>();
            sql.Columns.Add(temp.Data);
            QueryParameter param = sql.Parameters.Add("ID", PropertyType.LongInt);
            sql.Where.EqualTo(temp.ID, param);
            sql.Parameters["ID"].Value = templateId;

            BizObjectList qr = Application.CurrentInstance.ExtApp.Application.ExecuteQuery(sql);
            if (qr.Count > 0)
            {
                // The Data column holds the template bytes, which replace any file already at
                // fileName.
                SaveDataToFile(qr[0][0].Value, fileName);
                return fileName;
            }

            throw new ExecExcelReportException(null, (string)(Translate)MainTitle.ExecExcelReportRerportDataSourceErrorSQL);
        }

        /// <summary>
        /// 获取备份文件目录
        /// </summary>
        /// <returns></returns>
        public static string GetTempFilePath()
        {
            // TrimEnd removes every trailing backslash, so a path ending in two backslashes loses
            // both and callers can append their own separator.
            return Application.CurrentInstance.TempPath.TrimEnd(new char[] { '\\' });
        }

        private static void SaveDataToFile(object value, string fileName)
        {
            using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                // A null value passes the cast and then fails on Length with a
                // NullReferenceException. Any other value that is not a byte array throws an
                // InvalidCastException.
                byte[] blob = (byte[])value;
                fs.Write(blob, 0, blob.Length);
                fs.Flush();
            }
        }
	}
}
