/*
 * A detail form for supplier accounting specification items linked to a component collection, with
 * no code of its own. Its attributes alone set its caption, its icons, its master grid and one
 * integer parameter named CollectionID.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

[DetailForm]
[DetailFormParameter("CollectionID", PropertyType.Integer)]
[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SupplierAccountingSpecification32")]
[MasterForm(typeof(LinkedItemsOfSupplierAccountingDocumentSpecificationsGridForm))]
[Caption("Fenvolin_Main_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications")]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SupplierAccountingSpecification")]
public class LinkedItemsOfSupplierAccountingDocumentSpecificationsForComponentCollectionForm : PlugInForm
{
    /// <summary>
    /// Passes the application to the base form and adds nothing more.
    /// </summary>
    public LinkedItemsOfSupplierAccountingDocumentSpecificationsForComponentCollectionForm(IExtensibleApplication app)
        : base(app)
    {
    }
}
