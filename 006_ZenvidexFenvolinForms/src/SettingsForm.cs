/*
 * Settings editor for the yes/no options of a form or data control (grid, tree): the first time
 * it binds, it adds one check box to the layout for every Boolean setting of its DataSource, and on
 * every binding it ties each box to the setting of the same name. Settings of other types are
 * left to the dedicated editors.
 */
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[FixHiDpiLayout]
	public class SettingsForm : BaseSettingsForm
	{
		private readonly Dictionary<string, CheckEditCtrl> _checks = new Dictionary<string, CheckEditCtrl>();

		public SettingsForm()
		{
		}

		public SettingsForm(IExtensibleApplication app)
			: base(app)
		{
		}

		protected override void BindControls()
		{
			base.BindControls();

			for (int i = 0; i < DataSource.Count; i++)
			{
				Property setting = DataSource[i];
				if (setting.PropType != PropertyType.Boolean)
					continue;

				CheckEditCtrl check;
				if (!_checks.TryGetValue(setting.Name, out check))
				{
					check = new CheckEditCtrl();
					check.Name = "chk" + setting.Name;
					layoutControl.Controls.Add(check);
					Root.AddItem(string.Empty, check);
					_checks.Add(setting.Name, check);
				}
				check.Bind(setting);
			}
		}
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
