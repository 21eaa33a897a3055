/*
 * Acts as the master grid for the linked supplier accounting specification items of one component
 * collection, loading its rows with an inventory query keyed by a collection ID taken from the
 * form parameters.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

[Caption("Fenvolin_Main_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications")]
internal class LinkedItemsOfSupplierAccountingDocumentSpecificationsGridForm : BaseAccSpecForLinkedCollectionGridForm
{
    public LinkedItemsOfSupplierAccountingDocumentSpecificationsGridForm(IExtensibleApplication app)
        : base(app)
    {
    }

    protected override BizObjectList GetDataSource()
    {
        // When the collection ID parameter is unassigned, the grid gets null instead of a list;
        // otherwise the value is read as a long and passed to the query.
        if (!FormParams.NotAssigned(InventoryObjectName.InventoryObjectLinkedToComponentCollectionsParameterIDCollectionNames.CollectionID))
            return DataApplication.Inventory.LinkedItemsOfSupplierAccountingDocumentSpecificationsForComponentCollection(FormParams[InventoryObjectName.InventoryObjectLinkedToComponentCollectionsParameterIDCollectionNames.CollectionID].AsLongInt);
        else
            return null;
    }
}
