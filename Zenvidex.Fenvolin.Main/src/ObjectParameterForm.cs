/*
 * Detail form declared through attributes, with ObjectParameterGridForm as its master and an
 * integer ID as its key; all of its behaviour comes from ObjectParametersForm.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Parameter32")]
[DetailFormParameter("ID", PropertyType.Integer)]
[MasterForm(typeof(ObjectParameterGridForm))]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Parameter")]
[Caption("Fenvolin_Main_ObjectParameterDlg_Parameter")]
[DetailForm]
public class ObjectParameterForm : ObjectParametersForm
{
    public ObjectParameterForm(IExtensibleApplication app)
        : base(app)
    {
    }
}
