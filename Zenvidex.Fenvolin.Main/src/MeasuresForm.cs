/*
 * Declares the top-level Measures window. All of its behaviour comes from attributes: it is an
 * object plug-in form that hosts MeasuresGridForm as its master list and is tied to the Measure
 * system object type.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_MeasuresForm_Measures")]
    [MainForm]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [MasterForm(typeof(MeasuresGridForm))]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Measure")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Measure32")]
    [ObjectType(SystemObjectTypes.Measures)]
    public class MeasuresForm : ObjectPlugInForm
    {
        public MeasuresForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
