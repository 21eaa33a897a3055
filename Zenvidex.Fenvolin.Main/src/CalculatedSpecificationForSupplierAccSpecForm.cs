/*
 * A specification form for supplier specifications that adds the planned consumption list as a
 * visible detail form. The detail is linked through CalculatedDocumentID and
 * CalculatedSpecificationID.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm(false)]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification")]
    public class CalculatedSpecificationForSupplierAccSpecForm : CalculatedSpecificationForm
    {
        public CalculatedSpecificationForSupplierAccSpecForm(IExtensibleApplication app)
            : base(app)
        { }

        protected override void InitDetailForms()
        {
            base.InitDetailForms();
            var form = AddDetailForm(typeof(CalculatedResourceConsumptionsForm).ToString());
            // Clearing first leaves the CalculatedDocumentID–CalculatedSpecificationID pair as the
            // only mapping for this detail.
            form.Mappings.Clear();
            form.Mappings.Add("CalculatedDocumentID", "CalculatedSpecificationID");
            form.Visible = true;
        }
    }
}
