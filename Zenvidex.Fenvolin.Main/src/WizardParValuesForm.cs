/*
 * Container form with the parameter-values caption that declares WizardParValuesGridForm as its
 * master and adds nothing to PlugInForm.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [CaptionAttribute("Vogbit_Main_WixardParValuesForm_ParameterValues")]
    [MasterForm(typeof(WizardParValuesGridForm))]
    public class WizardParValuesForm : PlugInForm
    {
        #region Constructor and Finalize
        public WizardParValuesForm(IExtensibleApplication app)
            : base(app)
        { }
        #endregion
    }
}
