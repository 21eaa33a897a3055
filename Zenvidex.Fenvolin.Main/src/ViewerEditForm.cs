/*
 * Edits one external viewer: its name, ProgID, class id and the open, close and check calls made on it, each in
 * a text box bound to that field of the viewer and captioned with the field's caption.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[DetailForm]
	public class ViewerEditForm : TextFieldsEditForm
	{
		public ViewerEditForm(IExtensibleApplication app) : base(app, 6)
		{
		}

		protected override Property[] Fields()
		{
			Viewer viewer = (Viewer)DataSource;
			return new Property[] { viewer.Name, viewer.ProgId, viewer.ClassId, viewer.OpenCall, viewer.CloseCall, viewer.CheckCall };
		}
	}
}
