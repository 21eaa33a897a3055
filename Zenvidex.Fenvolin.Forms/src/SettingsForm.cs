/*
 * Settings editor for the yes/no options of a form or data control (grid, tree): the shell's
 * settings editor (ISettingsForm) limited to the Boolean settings of its DataSource, each a check
 * box. Settings of other types are left to the dedicated editors.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[FixHiDpiLayout]
	public class SettingsForm : ISettingsForm
	{
		public SettingsForm()
		{
		}

		public SettingsForm(IExtensibleApplication app)
			: base(app)
		{
		}

		protected override bool Edits(Property setting) => setting.PropType == PropertyType.Boolean;
	}

	/// <summary>
	/// Edits the grid settings of GridForm and of the grid data controls.
	/// </summary>
	public class GridSettingsForm : SettingsForm
	{
		public GridSettingsForm()
		{
		}

		public GridSettingsForm(IExtensibleApplication app)
			: base(app)
		{
		}
	}

	/// <summary>
	/// Edits the settings of the tree list data control.
	/// </summary>
	public class TreeSettingsForm : SettingsForm
	{
		public TreeSettingsForm()
		{
		}

		public TreeSettingsForm(IExtensibleApplication app)
			: base(app)
		{
		}
	}
}
