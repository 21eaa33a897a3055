/*
 * Shows one planned step as an integral plug-in form, with PlannedStepsGridForm as its master. The
 * ID parameter reaches that grid, which then loads the single object with that ID.
 */
namespace Zenvidex.Fenvolin.Main
{
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;

    [Caption("Fenvolin_Main_PlannedStepForm_PlannedStep")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "PlannedStep32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "PlannedStep")]
    [ObjectType(SystemObjectTypes.PlannedSteps)]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [MasterForm(typeof(PlannedStepsGridForm))]
    [DetailForm]
    [DetailFormParameter("ID", PropertyType.Integer)]
    public class PlannedStepForm : ObjectPlugInForm
    {
        public PlannedStepForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
