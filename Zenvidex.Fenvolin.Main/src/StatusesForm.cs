/*
 * Registers the workflow-status screen as a main form of the Scheme type. It is a side bar with
 * StatusesGridForm as its master and adds no detail forms.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
  [MainForm]
  [ObjectPlugInForm(ObjectPlugInFormStyle.Arranged)]
  [ObjectType(SystemObjectTypes.Statuses)]
  [Caption("Vogbit_Main_DocflowStatesForm_WorkflowStates")]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Status")]
  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Status32")]
  [MasterForm(typeof(StatusesGridForm))]
  public class StatusesForm : ObjectPlugInForm
  {
    public StatusesForm(IExtensibleApplication app)
      : base(app)
    {
    }
  }
}
