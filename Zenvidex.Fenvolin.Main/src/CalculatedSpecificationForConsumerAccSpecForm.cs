/*
 * A specification form for consumer accounting that is not registered as a standalone detail form.
 * It keeps every detail form of CalculatedSpecificationForm and adds one more,
 * CalculatedSpecificationByDocIdCalcSpecForm, linked by document ID.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification32")]
    [DetailForm(false)]
    public class CalculatedSpecificationForConsumerAccSpecForm : CalculatedSpecificationForm
    {
        #region Constructors

        public CalculatedSpecificationForConsumerAccSpecForm(IExtensibleApplication app)
            : base(app)
        {
        }

        #endregion

        #region Project's methods

        protected override void InitDetailForms()
        {
            // The base detail forms are set up first, and the extra one is added after them.
            base.InitDetailForms();
            IPlugInDetailForm paForm = AddDetailForm(typeof(CalculatedSpecificationForm).ToString());
            // Any default mappings are removed, so the single pair of Id and
            // CalculatedProductIdFormParam is the only link to this form.
            paForm.Mappings.Clear();
            paForm.Mappings.Add("Id", Consts.CalculatedProductIdFormParam);
            paForm.Visible = true;
        }

        #endregion
    }
}
