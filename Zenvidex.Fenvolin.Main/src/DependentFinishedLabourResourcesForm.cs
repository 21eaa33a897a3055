/*
 * Declares the finished labour resource detail form. Its attributes bind it to the
 * finished-labour-resource object type, to DependentFinishedLabourResourcesGridForm as its master,
 * and to integer PlannedLabourResourceID and ObjectID parameters.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;


[ObjectType(SystemObjectTypes.FinishedLabourResources)]
[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedLabourResource32")]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedLabourResource")]
[MasterForm(typeof(DependentFinishedLabourResourcesGridForm))]
[DetailFormParameter("PlannedLabourResourceID", PropertyType.Integer)]
[DetailFormParameter("ObjectID", PropertyType.Integer)]
[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
[DetailForm]
[Caption("Fenvolin_Main_DependentFinishedLabourResourceForm_DependentFinishedLabourResources")]
public class DependentFinishedLabourResourcesForm : ObjectPlugInForm
{
    public DependentFinishedLabourResourcesForm(IExtensibleApplication app)
      : base(app) { }
}
