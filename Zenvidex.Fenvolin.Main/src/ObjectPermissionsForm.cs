/*
 * Defines a detail form for an object's permissions, with a permissions grid as master and an
 * object details grid as browser.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[DetailFormParameter("ObjectID", PropertyType.Identifier),
	 DetailForm,
	 IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Permissions"),
	 LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Permissions32"),
	 Caption("Fenvolin_Main_ObjectPermissionsForm_ObjectPermissions"),
	 MasterForm(typeof(ObjectPermissionsGridForm)),
	 BrowserForm(typeof(ObjectDetailsGridForm))]
	public class ObjectPermissionsForm : PlugInForm
	{
		public ObjectPermissionsForm(IExtensibleApplication app) : base(app) {}
		
		protected override void InitDetailForms()
		{
			// The mappings set by the base call are cleared and replaced, so only ObjectID to
			// ObjectID and ID to DetailsObjectID remain.
			base.InitDetailForms();
			((IPlugInMultiForm)this).MasterMappings.Clear();
			((IPlugInMultiForm)this).MasterMappings.Add("ObjectID", "ObjectID");
			((IPlugInMultiForm)this).MasterMappings.Add("ID", "DetailsObjectID");
		}
	}
}
