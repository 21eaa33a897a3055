/*
 * A detail panel for one item of a calculated document's specification. It adds nothing to
 * PlugInForm. Its attributes set CalculatedSpecificationGridForm as the master and take an Int32
 * "ID" parameter to pick the item.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;


namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_CalculatedSpecificationForm_CalculatedDocumentSpecificationItem")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification32")]
    [DetailFormParameter("ID", PropertyType.Integer)]
    [DetailForm]
    [MasterForm(typeof(CalculatedSpecificationGridForm))]
    public class CalculatedSpecificationItemForm : PlugInForm
    {
        #region Constructors

        public CalculatedSpecificationItemForm(IExtensibleApplication app)
            : base(app)
        {
        }

        #endregion
    }
}
