/*
 * Names the resource key that ChartsStrings uses to look up the show-label text.
 */
namespace Zenvidex.Fenvolin.Charts
{
	using System.Runtime.InteropServices;

	[ComVisible(false)]
	public class LangId
	{
		public const string ShowLabel = "Fenvolin_Charts_GanttChartForm_ShowLabel";
	}
}
