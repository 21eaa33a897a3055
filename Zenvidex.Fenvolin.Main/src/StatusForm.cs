/*
 * Declares the workflow status detail screen, an ObjectPlugInForm in automatic vertical layout. It
 * opens with an integer ID parameter and names StatusesGridForm as its master. It adds nothing
 * beyond the base constructor.
 */
using System.Drawing.Drawing2D;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Status")]
  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Status32")]
  [ObjectType(SystemObjectTypes.Statuses),
   Caption("Fenvolin_Main_DocflowStatesForm_WorkflowState"),
   MasterForm(typeof(StatusesGridForm)),
   DetailForm, DetailFormParameter("ID", PropertyType.Integer),
   ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
  public class StatusForm : ObjectPlugInForm
  {
    public StatusForm(IExtensibleApplication app)
      : base(app)
    {
    }
  }
}
