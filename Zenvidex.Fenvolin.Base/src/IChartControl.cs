/*
 * Declares a chart view bound to a BizObjectList. It exposes display options and a series
 * collection, plus a Gantt point type whose points carry start and finish times.
 */
using System;

//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//
namespace Zenvidex.Fenvolin.Base
{
	public interface IChartControl
	{
		IChartControlOptions Options { get; }

		ISeriesCollection SeriesCollection { get; }

        Zenvidex.Fenvolin.Data.BizObjectList DataSource { get; set; }
	}

	public interface IChartControlOptions
	{
		/// <summary>
		/// 数据显示标签
		/// </summary>
		bool SeriesLabelVisible { get; set; }
		/// <summary>
		/// Width of series bars, given as a double.
		/// </summary>
		double SeriesBarWidth { get; set; }
	}

    /// <summary>
    /// 甘特图表序列点
    /// </summary>
    public interface IGanttSeriesPoint : ISeriesPoint
    {
        /// <summary>
        /// Start and finish of a Gantt point, both DateTime, extending ISeriesPoint.
        /// </summary>
        DateTime StartTime { get; }
        DateTime FinishDate { get; }
    }
}
