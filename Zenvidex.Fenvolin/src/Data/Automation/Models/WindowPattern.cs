/*
 * Describes a dialog to wait for: its title and class, the controls it holds, and the child texts
 * (exact text, substring) and child classes that must all be present for a window to match.
 */
using System;

namespace Zenvidex.Fenvolin.Data.Automation.Models
{
	internal sealed class WindowPattern
	{
		public string Key { get; set; } = string.Empty;

		public string Title { get; set; }

		public string ClassName { get; set; }

		public ControlPattern[] Controls { get; set; } = new ControlPattern[0];

		public Tuple<string, string>[] ExpectedChildCriteria { get; set; } = new Tuple<string, string>[0];

		public string[] ExpectedChildClasses { get; set; } = new string[0];
	}
}
