/*
 * Edits one query's notation, name, comment and parameter form type, each in a text box bound to that field of
 * the query and captioned with the field's caption.
 */
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[DetailForm]
	public class QueryEditForm : BaseEditForm
	{
		private readonly TextEditCtrl[] _edits = new TextEditCtrl[4];
		private readonly LayoutControlItem[] _items = new LayoutControlItem[4];

		public QueryEditForm(IExtensibleApplication app) : base(app)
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
			BaseQuery query = (BaseQuery)DataSource;
			Property[] props = { query.Notation, query.Name, query.Comment, query.ParameterFormType };
			for (int i = 0; i < props.Length; i++)
			{
				_edits[i].Bind(props[i]);
				_items[i].Text = props[i].Caption;
			}
		}
	}
}
