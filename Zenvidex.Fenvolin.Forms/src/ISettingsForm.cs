/*
 * The form the host creates, by this class's full name, to edit a shell settings group (client,
 * application, proxy): the first time it binds, it adds one editor per setting of its DataSource,
 * a check box for a Boolean and a text box for any other type, and on every binding it ties each
 * editor to the setting of the same name.
 */
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	public class ISettingsForm : BaseSettingsForm
	{
		private readonly Dictionary<string, BaseEditCtrl> _editors = new Dictionary<string, BaseEditCtrl>();

		public ISettingsForm()
		{
		}

		public ISettingsForm(IExtensibleApplication app) : base(app)
		{
		}

		protected override void BindControls()
		{
			base.BindControls();
			for (int i = 0; i < DataSource.Count; i++)
			{
				Property setting = DataSource[i];
				if (!Edits(setting))
					continue;
				if (!_editors.TryGetValue(setting.Name, out BaseEditCtrl editor))
				{
					editor = setting.PropType == PropertyType.Boolean ? new CheckEditCtrl() : new TextEditCtrl();
					editor.Name = "edt" + setting.Name;
					layoutControl.Controls.Add(editor);
					Root.AddItem(setting.Caption, editor);
					_editors.Add(setting.Name, editor);
				}
				editor.Bind(setting);
			}
		}

		/// <summary>Whether this form gets an editor for the setting: every setting here.</summary>
		protected virtual bool Edits(Property setting) => true;
	}
}
