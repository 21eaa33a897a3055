/*
 * Declares a plug-in form whose MasterForm attribute names ObjectParametersPivotGridForm; it adds
 * nothing beyond passing the application to the PlugInForm base.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraPivotGrid;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_ObjectParametersPivotForm_TableParameters")]
    [MasterForm(typeof(ObjectParametersPivotGridForm))]
    public class ObjectParametersPivotForm : PlugInForm
    {
        public ObjectParametersPivotForm(IExtensibleApplication app)
            :base(app)
        {}
    }
}
