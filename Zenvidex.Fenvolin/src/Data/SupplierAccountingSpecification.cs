/*
 * Lists the supplier accounting specification rows, taken from the SupplierAccountingSpecification
 * view. The rows are written through the Inventory insert and update SQL functions. The
 * counteragent used by the base class is the current supplier.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [ObjectType(SystemObjectTypes.SupplierAccountingSpecification)]
    [DataSource(Zenvidex.Fenvolin.QB.Views.SupplierAccountingSpecification)]
    [Caption("Vogbit_AccountingSpecifications_SupplierAccountingSpecifications")]
    [ComVisible(false)]
    public sealed class SupplierAccountingSpecification : AccountingSpecificationBase<SupplierAccountingSpecificationItem>,
        ISupplierAccountingSpecification
    {
        protected override void Created()
        {
            base.Created();
            // The arguments are positional, so their order must match the function signature. @Sum
            // is sent in two positions.
            InsertSQL = "select * from Views.Inventory_SupplierAccountingSpecification_Insert(@AccDocID, @Sum, @QUantity,@ID, @NUmber, @Description, @NomenclatureID, @Price, @RegCardID, @RegCardComment, @RegCardCost, @RegCardNumber, @Sum, @Specification,  @BatchNumber, @BatchComment, @Weight, @Comment, @MeasureName, @MeasureNotation, @SerialNumber, @SerialNumberComment)";
            UpdateSQL = "select * from Views.Inventory_SupplierAccountingSpecification_Update(@AccDocID , @Sum,@Quantity, @ID, @Number,@Description, @NomenclatureID, @Price, @RegCardID, @RegCardComment, @RegCardCost, @RegCardNumber, @Sum, @Specification,  @BatchNumber, @BatchComment, @Weight, @Comment, @MeasureName, @MeasureNotation, @SerialNumber, @SerialNumberComment)";
        }

        /// <summary>
        /// The base class gets its counteragent from here, and for supplier specifications that is
        /// CurrentSupplierID.
        /// </summary>
        protected override long GetCounteragentID()
        {
            return this.CurrentSupplierID;
        }
    }
}
