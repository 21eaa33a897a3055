/*
 * Dialog shell that shows a form's parameters through DetailFormParamsGridForm and adds no
 * behaviour of its own.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [MasterForm(typeof(DetailFormParamsGridForm))]
    [Caption("Fenvolin_Main_DetailFormParamsGridForm_FormParams")]
    public class DetailFormParamsForm : PlugInForm
    {
        public DetailFormParamsForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }
}
