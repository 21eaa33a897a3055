/*
 * Declares through attributes alone the parameter detail form that the base screen uses for
 * editing, with ParametersGridForm as its master and an integer ID as its detail parameter.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Parameter32")]
[DetailFormParameter("ID", PropertyType.Integer)]
[ObjectType(SystemObjectTypes.Parameters)]
[MasterForm(typeof(ParametersGridForm))]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Parameter")]
[Caption("Fenvolin_Main_ObjectParameterDlg_Parameter")]
[DetailForm]
[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
public class ParameterForm : ObjectPlugInForm
{
    public ParameterForm(IExtensibleApplication app)
        : base(app)
    {
    }
}
