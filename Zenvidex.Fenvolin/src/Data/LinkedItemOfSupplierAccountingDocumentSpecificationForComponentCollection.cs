/*
 * Links a component collection to one row of a supplier accounting document specification. The row
 * is picked through the AccSpecificationID lookup, which can be set only on insert and which
 * copies nomenclature, quantity, sum, registration card, batch, serial and measure data from the
 * chosen row. The constructor hooks the lookup's events, so that the pick list is built from the
 * specification rows of this item's own accounting document.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [Caption("Vogbit_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemOfAccountingDocumentSpecification")]
    [ComVisible(false)]
    public sealed class LinkedItemOfSupplierAccountingDocumentSpecificationForComponentCollection : LinkedItemOfAccountingDocumentSpecificationForComponentCollectionBase,
        ILinkedItemOfSupplierAccountingDocumentSpecificationForComponentCollection
    {
        public LinkedItemOfSupplierAccountingDocumentSpecificationForComponentCollection()
        {
            // Subscribed in the constructor, so that every instance supplies its own pick list for
            // the lookup.
            base.AccSpecificationID.EventHandler += new EventHandler<PropertyEventArgs>(this.AccSpecificationID_EventHandler);
        }

        /// <summary>
        /// Insert-only access means the linked specification row cannot be changed after saving.
        /// RefreshSQL reloads the chosen row from Views.SupplierAccountingSpecification by ID.
        /// </summary>
        [Caption("Vogbit_ConsumerAccDocsSpecForLinkedComponentCollection_ConsumerLinkedItemOfAccountingDocumentSpecificationIdentifierd")]
        [IsKeyProperty]
        [FieldName("AccSpecificationID")]
        [DisplayProperty("NomenclatureNotation")]
        [BizObjectListType(typeof(SupplierAccountingSpecification))]
        [FieldMapping("NomenclatureNotation", "NomenclatureNotation")]
        [FieldMapping("NomenclatureName", "NomenclatureName")]
        [FieldMapping("NomenclatureID", "NomenclatureID")]
        [FieldMapping("RegCardNumber", "RegCardNumber")]
        [FieldMapping("RegCardID", "RegCardID")]
        [FieldMapping("Sum", "Sum")]
        [FieldMapping("AccSpecificationID", "ID")]
        [FieldMapping("SortOrder", "SortOrder")]
        [FieldMapping("RegCardComment", "RegCardComment")]
        [FieldMapping("RegCardCost", "RegCardCost")]
        [FieldMapping("SerialNumberComment", "SerialNumberComment")]
        [FieldMapping("SerialNumber", "SerialNumber")]
        [ObjectType(SystemObjectTypes.SupplierAccountingSpecification)]
        [FieldMapping("BatchComment", "BatchComment")]
        [FieldMapping("Quantity", "Quantity")]
        [PropertyAccess(PropertyAccess.Insert)]
        [FieldMapping("BatchNumber", "BatchNumber")]
        [FieldMapping("MeasureName", "MeasureName")]
        [FieldMapping("MeasureNotation", "MeasureNotation")]
        [Description("Vogbit_ConsumerAccDocsSpecForLinkedComponentCollection_ConsumerLinkedItemOfAccountingDocumentSpecificationIdentifierd")]
        [IsRequired]
        [RefreshSQL("select * from Views.SupplierAccountingSpecification where ID = @ID")]
        public override LookupFieldProperty AccSpecificationID => base.AccSpecificationID;

        /// <summary>
        /// Only the CreatingBizObjectList event is handled, and other events pass through
        /// untouched. The pick list holds the supplier specification rows of the document whose ID
        /// is in this item's AccDocID.
        /// </summary>
        private void AccSpecificationID_EventHandler(object sender, PropertyEventArgs e)
        {
            if (e.EventType == PropertyEventType.CreatingBizObjectList)
            {
                e.BizObjectList = base.Application.Inventory.SupplierAccountingSpecifications(base.AccDocID.AsLongInt);
            }
        }
    }
}
