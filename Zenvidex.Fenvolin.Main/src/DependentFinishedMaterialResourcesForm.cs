/*
 * Declares the finished material resource detail form. Its attributes bind it to the
 * finished-material-resource object type, to DependentFinishedMaterialResourcesGridForm as its
 * master, and to integer PlannedMaterialResourceID and ObjectID parameters.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;


[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedMaterialResource")]
[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedMaterialResource32")]
[MasterForm(typeof(DependentFinishedMaterialResourcesGridForm))]
[DetailFormParameter("PlannedMaterialResourceID", PropertyType.Integer)]
[ObjectType(SystemObjectTypes.FinishedMaterialResources)]
[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
[DetailFormParameter("ObjectID", PropertyType.Integer)]
[DetailForm]
[Caption("Fenvolin_Main_DependentFinishedMaterialResourceForm_DependentFinishedMaterialResources")]
public class DependentFinishedMaterialResourcesForm : ObjectPlugInForm
{
    public DependentFinishedMaterialResourcesForm(IExtensibleApplication app)
      : base(app) { }
}
