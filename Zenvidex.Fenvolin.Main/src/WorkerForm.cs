/*
 * Worker detail form keyed by an integer ID and opened from StaffGridForm. Unlike StaffForm, which
 * takes OwnerID, it adds no behaviour to PlugInForm.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
  [CaptionAttribute("Fenvolin_Main_Security_Worker")]
  [ObjectType(SystemObjectTypes.Staff)]
  [DetailForm(), DetailFormParameter("ID", PropertyType.Integer)]
  [MasterForm(typeof(StaffGridForm))]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Role")]
  public class WorkerForm: PlugInForm
	{
		public WorkerForm(IExtensibleApplication app): base(app)
		{
		}
	}
}
