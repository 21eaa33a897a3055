/*
 * Edit form with one text box for each field of the edited object that Fields names, bound to that field and
 * captioned with the field's caption. QueryEditForm and ViewerEditForm derive from it.
 */
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	public abstract class TextFieldsEditForm : BaseEditForm
	{
		private readonly TextEditCtrl[] _edits;
		private readonly LayoutControlItem[] _items;

		protected TextFieldsEditForm(IExtensibleApplication app, int fieldCount) : base(app)
		{
			_edits = new TextEditCtrl[fieldCount];
			_items = new LayoutControlItem[fieldCount];
			for (int i = 0; i < fieldCount; i++)
			{
				_edits[i] = new TextEditCtrl();
				layoutControl.Controls.Add(_edits[i]);
				_items[i] = Root.AddItem("", _edits[i]);
			}
		}

		/// <summary>The edited object's fields, one for each text box, in the boxes' order.</summary>
		protected abstract Property[] Fields();

		protected override void BindControls()
		{
			Property[] props = Fields();
			for (int i = 0; i < props.Length; i++)
			{
				_edits[i].Bind(props[i]);
				_items[i].Text = props[i].Caption;
			}
		}
	}
}
