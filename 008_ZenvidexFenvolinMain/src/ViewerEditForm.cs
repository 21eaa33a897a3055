/*
 * Edits one external viewer: its name, ProgID, class id and the open, close and check calls made on it, each in
 * a text box bound to that field of the viewer and captioned with the field's caption.
 */
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[DetailForm]
	public class ViewerEditForm : BaseEditForm
	{
		private readonly TextEditCtrl[] _edits = new TextEditCtrl[6];
		private readonly LayoutControlItem[] _items = new LayoutControlItem[6];

		public ViewerEditForm(IExtensibleApplication app) : base(app)
		{
			for (int i = 0; i < _edits.Length; i++)
			{
				_edits[i] = new TextEditCtrl();
				layoutControl.Controls.Add(_edits[i]);
				_items[i] = Root.AddItem("", _edits[i]);
			}
		}

		protected override void BindControls()
		{
			Viewer viewer = (Viewer)DataSource;
			Property[] props = { viewer.Name, viewer.ProgId, viewer.ClassId, viewer.OpenCall, viewer.CloseCall, viewer.CheckCall };
			for (int i = 0; i < props.Length; i++)
			{
				_edits[i].Bind(props[i]);
				_items[i].Text = props[i].Caption;
			}
		}
	}
}
