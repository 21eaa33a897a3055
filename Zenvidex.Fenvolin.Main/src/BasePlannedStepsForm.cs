/*
 * Declares the planned-step detail form. Its attributes tie it to the planned-step object type, to
 * BasePlannedStepsGridForm as its master, and to integer TaskID and FinishedStepID parameters.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;


[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "PlannedStep")]
[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "PlannedStep32")]
[MasterForm(typeof(BasePlannedStepsGridForm))]
[DetailFormParameter("TaskID", PropertyType.Integer)]
[ObjectType(SystemObjectTypes.PlannedSteps)]
[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
[DetailForm]
[Caption("Fenvolin_Main_BasePlannedStepsGridForm_BasePlannedSteps")]
[DetailFormParameter("FinishedStepID", PropertyType.Integer)]
public class BasePlannedStepsForm : ObjectPlugInForm
{
    public BasePlannedStepsForm(IExtensibleApplication app)
      : base(app) { }
}
