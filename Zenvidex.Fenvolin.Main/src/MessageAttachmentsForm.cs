/*
 * Sets up the message attachment plug-in form, whose master is the attachments grid, and adds two
 * detail forms to it: a preview and a file view. Each detail form's default mappings are cleared
 * and replaced by a single mapping to ID, from ObjectID for the preview and from ID for the file
 * view.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_Attachments")]
	[MasterForm(typeof(MessageAttachmentsGridForm))]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MessageAttachment")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MessageAttachment32")]
	public class MessageAttachmentsForm : PlugInForm
	{
		public MessageAttachmentsForm(IExtensibleApplication app) : 
				base(app)
		{
		}

		protected override void InitDetailForms()
		{
			base.InitDetailForms();
			{
				var detailForm = this.AddDetailForm(typeof(LinkedFilesViewerForm).ToString());
				detailForm.Mappings.Clear();
				detailForm.Mappings.Add(Consts.ObjectID, Consts.ID);
			}
			{
				var detailForm = this.AddDetailForm(typeof(FileForm).ToString());
				detailForm.Mappings.Clear();
				detailForm.Mappings.Add(Consts.ID, Consts.ID);
			}
		}
	}
}
