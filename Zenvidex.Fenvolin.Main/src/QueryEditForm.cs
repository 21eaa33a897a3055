/*
 * Edits one query's notation, name, comment and parameter form type, each in a text box bound to that field of
 * the query and captioned with the field's caption.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[DetailForm]
	public class QueryEditForm : TextFieldsEditForm
	{
		public QueryEditForm(IExtensibleApplication app) : base(app, 4)
		{
		}

		protected override Property[] Fields()
		{
			BaseQuery query = (BaseQuery)DataSource;
			return new Property[] { query.Notation, query.Name, query.Comment, query.ParameterFormType };
		}
	}
}
