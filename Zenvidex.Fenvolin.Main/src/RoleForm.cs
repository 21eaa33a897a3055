/*
 * Detail form for a role group object, opened from RolesGridForm with an integer ID parameter. It
 * adds no behaviour of its own and leaves the showing of sub-forms to ObjectPlugInForm, as its
 * attribute requests.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
  [ObjectType(SystemObjectTypes.Roles)]
  [CaptionAttribute("Fenvolin_Main_Security_Role")]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Role"),
    LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Role32")]
  [DetailForm, DetailFormParameter("ID", PropertyType.Integer)]
  [MasterForm(typeof(RolesGridForm)), ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
  public class RoleForm : ObjectPlugInForm
  {
    public RoleForm(IExtensibleApplication app)
      : base(app)
    {
    }
  }
}
