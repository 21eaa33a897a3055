/*
 * Shows the specification of a calculated document in CalculatedSpecificationGridForm; the forms
 * for consumer and supplier specifications derive from it and add their own detail forms.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_CalculatedSpecificationForm_CalculatedDocumentSpecification")]
    [MasterForm(typeof(CalculatedSpecificationGridForm))]
    [DetailFormParameter(Consts.CalculatedProductIdFormParam, PropertyType.LongInt)]
    public class CalculatedSpecificationForm : PlugInForm
    {
        public CalculatedSpecificationForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }
}
