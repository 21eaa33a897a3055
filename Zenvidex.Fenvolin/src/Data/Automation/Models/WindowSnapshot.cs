/*
 * A top-level window as the monitor saw it: handle, title, class and owning process.
 */
using System;

namespace Zenvidex.Fenvolin.Data.Automation.Models
{
	internal sealed class WindowSnapshot
	{
		public IntPtr Handle { get; set; }

		public string Title { get; set; }

		public string ClassName { get; set; }

		public int ProcessId { get; set; }

		public bool IsVisible { get; set; }
	}
}
