/*
 * Shows the planned steps of one task as an integral plug-in form, with PlannedStepsGridForm as
 * its master. The TaskID parameter makes that grid list every planned step of the task.
 */
namespace Zenvidex.Fenvolin.Main
{
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;

    [Caption("Fenvolin_Main_PlannedStepsForm_PlannedSteps")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "PlannedStep32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "PlannedStep")]
    [ObjectType(SystemObjectTypes.PlannedSteps)]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [MasterForm(typeof(PlannedStepsGridForm))]
    [DetailForm]
    [DetailFormParameter("TaskID", PropertyType.Integer)]
    public class PlannedStepsForm : ObjectPlugInForm
    {
        public PlannedStepsForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
