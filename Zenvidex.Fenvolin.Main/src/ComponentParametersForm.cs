/*
 * Detail form for the parameters of one component, keyed by the long OwnerID form parameter and
 * opened from ComponentParametersTreeForm as its master. All of its behaviour comes from
 * ObjectParametersForm.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [
        CaptionAttribute("Vogbit_Main_ObjectParametersForm_Parameters"),
        DetailFormParameter(nameof(OwnerParameter.OwnerID), PropertyType.LongInt),
        IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Parameter"),
        LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Parameter32"),
        DetailForm,
        MasterForm(typeof(ComponentParametersTreeForm))
    ]
    public class ComponentParametersForm : ObjectParametersForm
    {
        public ComponentParametersForm(IExtensibleApplication app)
            : base(app)
        { }
    }
}
