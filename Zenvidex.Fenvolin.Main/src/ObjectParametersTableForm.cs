/*
 * Plug-in form with no code of its own, whose attributes supply its caption key and name
 * ObjectParametersTableGridForm as master form.
 */
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
    [MasterForm(typeof(ObjectParametersTableGridForm))]
    [Caption("Fenvolin_Main_ObjectParametersTableForm_ParametersTable")]
    public class ObjectParametersTableForm : PlugInForm
    {
        public ObjectParametersTableForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
