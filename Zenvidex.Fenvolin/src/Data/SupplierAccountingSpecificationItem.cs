/*
 * A single supplier accounting specification row: the base specification item with a
 * supplier-specific ID and kind.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    [Caption("Vogbit_AccountingSpecifications_SupplierAccountingSpecification")]
    public sealed class SupplierAccountingSpecificationItem : AccountingSpecificationItemBase, ISupplierAccountingSpecificationItem
    {
        /// <summary>
        /// New IDs come from the "object_gen" generator.
        /// </summary>
        [Description("Vogbit_AccountingSpecifications_IdentifierDescription")]
        [Generator("object_gen")]
        [ObjectType(SystemObjectTypes.SupplierAccountingSpecification)]
        [FieldName("ID")]
        [PropertyRole(PropertyRole.ID)]
        [IsKeyProperty]
        [Caption("Vogbit_IDSTRING")]
        [IsRequired]
        public override IdFieldProperty ID => base.ID;

        /// <summary>
        /// Always false for this type. Its meaning is decided by the base class.
        /// </summary>
        protected override bool SpecKind()
        {
            return false;
        }
    }
}
