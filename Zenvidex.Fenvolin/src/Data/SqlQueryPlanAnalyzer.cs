/*
 * Diagnostic analyser of the queries the data adapters run. It is off unless IsEnabled is set;
 * once the connection's user is found to hold SHOWPLAN (CheckPermissions), fills run with
 * SET STATISTICS XML so SQL Server returns the actual plan with the rows. Each plan is counted in
 * Statistics, and a plan that is slow, returns many rows, takes a large memory grant, lacks
 * indexes or carries warnings is written with its SQL text to OutputFolder as a .sqlplan file.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace Zenvidex.Fenvolin.Data
{
	public static class SqlQueryPlanAnalyzer
	{
		public sealed class AnalyzerSettings
		{
			public int QueryThresholdMs = 1000;
			public int SelectedRowsThreshold = 10000;
			public long MemoryThresholdBytes = 100L * 1024 * 1024;
		}

		private static bool _hasPermissions;

		public static bool IsEnabled { get; set; }

		public static bool IsActive => IsEnabled && _hasPermissions;

		public static bool HasPermissions => _hasPermissions;

		public static string OutputFolder { get; set; } = Path.Combine(Path.GetTempPath(), "QueryPlans");

		public static AnalyzerSettings Settings { get; } = new AnalyzerSettings();

		public static SqlQueryPlanStatistics Statistics { get; } = new SqlQueryPlanStatistics();

		public static void CheckPermissions(SqlConnection connection)
		{
			using (SqlCommand cmd = new SqlCommand("select HAS_PERMS_BY_NAME(null, null, 'SHOWPLAN')", connection))
				_hasPermissions = Convert.ToInt32(cmd.ExecuteScalar()) == 1;
		}

		public static void FillWithPlan(SqlDataAdapter adapter, out DataTable actualDataTable)
		{
			SqlCommand cmd = adapter.SelectCommand;
			string sql = cmd.CommandText;
			DataSet set = new DataSet();
			cmd.CommandText = "set statistics xml on;\n" + sql + "\nset statistics xml off;";
			Stopwatch watch = Stopwatch.StartNew();
			try
			{
				adapter.Fill(set);
			}
			finally
			{
				cmd.CommandText = sql;
			}
			watch.Stop();
			// The rows come first; the plan follows as a one-column table of showplan XML.
			actualDataTable = set.Tables.Count > 0 ? set.Tables[0] : null;
			string plan = set.Tables.Count > 1 && set.Tables[set.Tables.Count - 1].Rows.Count > 0 ? Convert.ToString(set.Tables[set.Tables.Count - 1].Rows[0][0]) : string.Empty;
			if (actualDataTable != null)
				set.Tables.Remove(actualDataTable);
			Analyze(sql, plan, actualDataTable == null ? 0 : actualDataTable.Rows.Count, watch.ElapsedMilliseconds);
		}

		public static void UpdateWithPlan(SqlDataAdapter adapter, DataTable dataTable)
		{
			Stopwatch watch = Stopwatch.StartNew();
			int rows = adapter.Update(dataTable);
			watch.Stop();
			string sql = adapter.UpdateCommand != null ? adapter.UpdateCommand.CommandText : adapter.InsertCommand?.CommandText;
			Analyze(sql, string.Empty, rows, watch.ElapsedMilliseconds);
		}

		private static void Analyze(string sql, string plan, int rows, long elapsedMs)
		{
			Statistics.ReportProcessedQuery();
			Match grant = Regex.Match(plan, "GrantedMemory=\"(\\d+)\"");
			bool slow = elapsedMs >= Settings.QueryThresholdMs;
			bool tooManyRows = rows >= Settings.SelectedRowsThreshold;
			bool tooLarge = grant.Success && long.Parse(grant.Groups[1].Value) * 1024 >= Settings.MemoryThresholdBytes;
			bool missingIndexes = plan.Contains("<MissingIndexes>");
			bool warnings = plan.Contains("<Warnings");
			if (!(slow || tooManyRows || tooLarge || missingIndexes || warnings))
				return;
			Statistics.ReportSuspiciousQuery(slow, tooManyRows, tooLarge, missingIndexes, warnings);
			Directory.CreateDirectory(OutputFolder);
			string name = Path.Combine(OutputFolder, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + elapsedMs + "ms");
			System.IO.File.WriteAllText(name + ".sql", sql ?? string.Empty);
			if (plan.Length > 0)
				System.IO.File.WriteAllText(name + ".sqlplan", plan);
		}
	}
}
