/*
 * Object form for role records. It opens as an OK/Cancel form, uses RolesGridForm as its master
 * list and is offered as a main form; all of its behaviour comes from ObjectPlugInForm and these
 * attributes.
 */
namespace Zenvidex.Fenvolin.Main
{
  using Zenvidex.Fenvolin.Base;
  using Zenvidex.Fenvolin.Data;
  using Zenvidex.Fenvolin.Forms;

  [ObjectType(SystemObjectTypes.Roles), ObjectPlugInForm(ObjectPlugInFormStyle.NoArranged), Caption("Fenvolin_Main_RolesForm_Roles"), MasterForm(typeof(RolesGridForm)), LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Role32"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Role"), MainForm]
  public class RolesForm : ObjectPlugInForm
  {
    public RolesForm(IExtensibleApplication app) : base(app)
    {
    }
  }
}
