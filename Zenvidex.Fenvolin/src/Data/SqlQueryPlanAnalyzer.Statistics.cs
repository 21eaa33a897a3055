/*
 * Tallies analysed query plans and, for plans reported as suspicious, which of five criteria each
 * one met, then renders the tallies as a text report. Every counter is read and written under one
 * shared lock, so concurrent reports, the getter and the report see consistent values. Processed
 * plans and suspicious plans are reported by separate calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    public class SqlQueryPlanStatistics
	{
		private int _processedQueryCount;
		private int _suspiciousQueryCount;
		private int _slowQueryCount;
		private int _tooManyRowsQueryCount;
		private int _tooLargeQueryCount;
		private int _missingIndexesCount;
		private int _warningsCount;

		private readonly object _lockObject;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SqlQueryPlanStatistics()
		{
			_lockObject = new object();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReportProcessedQuery()
		{
			lock (_lockObject)
			{
				_processedQueryCount += 1;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReportSuspiciousQuery(
			bool slowQuery, 
			bool tooManyRows, 
			bool tooLarge, 
			bool missingIndexes, 
			bool warnings)
		{
			lock (_lockObject)
			{
				// Counts each suspicious report once, so a plan that is both slow and missing
				// indexes adds 1 here and 1 to each of those two counters.
				_suspiciousQueryCount += 1;
				if (slowQuery) _slowQueryCount += 1;
				if (tooManyRows) _tooManyRowsQueryCount += 1;
				if (missingIndexes) _missingIndexesCount += 1;
				if (warnings) _warningsCount += 1;
				if (tooLarge) _tooLargeQueryCount += 1;
			}
		}

		public int MissingIndexes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				lock (_lockObject)
				{
					return _missingIndexesCount;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			lock (_lockObject)
			{
				// Thresholds are read from the analyzer's settings when the report is built, and
				// the missing-index line gets exclamation marks only when its count is above zero.
				return new StringBuilder()
				.AppendLine("Duyệt thư mục: " + System.IO.Path.GetFileName(SqlQueryPlanAnalyzer.OutputFolder))
				.AppendLine($"Tổng số query trả về kế hoạch NGHI NGỜ: {_suspiciousQueryCount}/{_processedQueryCount}")
				.AppendLine($"Tổng số query thực thi CHẬM (≥ {SqlQueryPlanAnalyzer.Settings.QueryThresholdMs}ms): {_slowQueryCount} ")
				.AppendLine($"Tổng số query trả về KHỐI LƯỢNG LỚN (≥ {SqlQueryPlanAnalyzer.Settings.SelectedRowsThreshold} dòng): {_tooManyRowsQueryCount}")
				.AppendLine($"Tổng số query trả về BỘ NHỚ LỚN (≥ {Converter.ToFileSize(SqlQueryPlanAnalyzer.Settings.MemoryThresholdBytes)}): {_tooLargeQueryCount}")
				.AppendLine($"Kế hoạch thực thi còn {_warningsCount} CẢNH BÁO CHƯA XỬ LÝ")
				.AppendLine($"Tổng số query THIẾU INDEX{(_missingIndexesCount > 0 ? "!!!" : string.Empty)}: {_missingIndexesCount}")
			.ToString();
			}
		}
	}
}
