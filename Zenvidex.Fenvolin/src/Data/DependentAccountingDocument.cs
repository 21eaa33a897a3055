/*
 * Keeps one accounting document linked to an owner, in a position that the user can change. The
 * document is chosen through the AccDocID lookup, and the owner is filled in from the owning list
 * when a new row is initialised. The row's place comes from the SortOrder field. Move changes that
 * field by one and saves at once. AllowMove checks the row's Index in the owning list, which is
 * sorted by SortOrder, so that the first row cannot move up and the last row cannot move down.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [Caption("Vogbit_DependentAccountingDocuments_DependentAccountingDocument")]
    [ComVisible(false)]
    public sealed class DependentAccountingDocument : LinkedAccountingDocumentBase, IDependentAccountingDocument, ISupportOrdering
    {
        /// <summary>
        /// Backing store for the SortOrder property. It is created in the constructor and bound to
        /// this object, so it maps to the SortOrder column.
        /// </summary>
        private readonly IntFieldProperty sortOrder;

        public DependentAccountingDocument()
        {
            sortOrder = new IntFieldProperty(this);
        }

        [Caption("Vogbit_IDSTRING")]
        [IsKeyProperty]
        [Description("Vogbit_BaseObjectList_IdentifierDescription")]
        [IsRequired]
        [FieldName("ID")]
        [ObjectType(SystemObjectTypes.LinkedStockDocuments)]
        [PropertyRole(PropertyRole.ID)]
        public override IdFieldProperty ID => base.ID;

        /// <summary>
        /// Picking an accounting document copies the mapped fields (number, date, document type,
        /// supplier and consumer data, sums, acceptance flag) from the chosen record onto this row.
        /// RefreshSQL reloads the chosen record from Views.AccDocs by its ID.
        /// </summary>
        [DisplayProperty("Number")]
        [FieldName("AccDocID")]
        [BizObjectListType(typeof(AccountingDocuments))]
        [FieldMapping("AccDocID", "ID")]
        [FieldMapping("ConsumerID", "ConsumerID")]
        [FieldMapping("ConsumerName", "ConsumerName")]
        [FieldMapping("ConsumerNotation", "ConsumerNotation")]
        [FieldMapping("Date", "Date")]
        [FieldMapping("DocTypeID", "DocTypeID")]
        [FieldMapping("DocTypeName", "DocTypeName")]
        [FieldMapping("Number", "Number")]
        [FieldMapping("Comment", "Comment")]
        [RefreshSQL("select * from Views.AccDocs where ID = @ID")]
        [FieldMapping("ObjectID", "ID")]
        [FieldMapping("SupplierID", "SupplierID")]
        [FieldMapping("SupplierName", "SupplierName")]
        [FieldMapping("SupplierNotation", "SupplierNotation")]
        [FieldMapping("ConsumerSum", "ConsumerSum")]
        [FieldMapping("IsAccepted", "IsAccepted")]
        [IsKeyProperty]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Description("Vogbit_LangId_AccountingDocumentIdentifier")]
        [IsRequired]
        [Caption("Vogbit_LangId_AccountingDocumentIdentifier")]
        [FieldMapping("SupplierSum", "SupplierSum")]
        [ObjectType(SystemObjectTypes.AccountingDocuments)]
        public override LookupFieldProperty AccDocID => base.AccDocID;

        [Caption("Vogbit_SortOrder")]
        [PropertyRole(PropertyRole.OrderNumber)]
        [Description("Vogbit_SortOrder")]
        [PropertyAccess(PropertyAccess.Edit)]
        [FieldName("SortOrder")]
        public IntFieldProperty SortOrder => this.sortOrder;

        /// <summary>
        /// On a row that is already saved, SortOrder is always editable, whatever the base rule
        /// says. Every other property, and SortOrder on a new row, falls through to the base
        /// decision.
        /// </summary>
        protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            if (prop == SortOrder && !base.IsNewItem)
            {
                return true;
            }
            return base.InternalPropAllowEdit(prop, allow);
        }

        /// <summary>
        /// A new row takes its OwnerID from the owning list's "OwnerID" parameter. That parameter
        /// defaults to -1 on the list, so a list that never had it set gives new rows an OwnerID of
        /// -1.
        /// </summary>
        protected internal override void InitializeInternal()
        {
            base.InitializeInternal();
            if (base.IsNewItem)
            {
                OwnerID.DirectValue = Owner.Params["OwnerID"].AsLongInt;
            }
        }

        /// <summary>
        /// Changes SortOrder by one and saves at once. For example, a row at 3 moved Up becomes 2,
        /// and moved Down becomes 4. The neighbouring row is not changed here. Any direction other
        /// than Up or Down throws NotSupportedException.
        /// </summary>
        public void Move(MoveDirection direction)
        {
            switch (direction)
            {
                case MoveDirection.Up:
                    SortOrder.DirectValue = SortOrder.AsInteger - 1;
                    Save();
                    return;

                case MoveDirection.Down:
                    SortOrder.DirectValue = SortOrder.AsInteger + 1;
                    Save();
                    return;
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// Index is the row's place in the owning list. With 3 rows, Index 0 cannot move Up and
        /// Index 2 cannot move Down. New rows and rows that cannot be edited never move, and
        /// unknown directions return false.
        /// </summary>
        public bool AllowMove(MoveDirection direction)
        {
            switch (direction)
            {
                case MoveDirection.Up:
                    return !base.IsNewItem && AllowEdit && (Index > 0);

                case MoveDirection.Down:
                    return (!base.IsNewItem && AllowEdit) && (Index < (Owner.Count - 1));
            }
            return false;
        }
    }
}
