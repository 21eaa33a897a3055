/*
 * Common base of the parameter forms of an object (ObjectParameterForm, ComponentParametersForm):
 * each names its own master form and parameters through attributes.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    public class ObjectParametersForm : PlugInForm
    {
        public ObjectParametersForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }
}
