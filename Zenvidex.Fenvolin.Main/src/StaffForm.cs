/*
 * Staff detail form, opened from StaffGridForm with an integer OwnerID parameter. It adds nothing
 * of its own and leaves all loading and display to PlugInForm.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
  [CaptionAttribute("Fenvolin_Main_Security_Staff"), ObjectType(SystemObjectTypes.Staff)]
  [DetailForm, DetailFormParameter("OwnerID", PropertyType.Integer)]
  [MasterForm(typeof(StaffGridForm)), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Worker")]
  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Worker32")]
  public class StaffForm : PlugInForm
  {
    public StaffForm(IExtensibleApplication app)
      : base(app)
    {
    }
  }
}
