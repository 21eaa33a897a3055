/*
 * Keeps one calculated document linked to an owner, in a position that the user can change. It
 * works the same way as the accounting variant, but the lookup is ClDocID against calculated
 * documents. New rows get their owner from the list's "OwnerID" parameter. Move changes SortOrder
 * by one and saves. AllowMove uses the row's Index in the owning list, which is sorted by
 * SortOrder, so that rows cannot move past either end.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    [Caption("Vogbit_DependentCalculatedDocuments_DependentCalculatedDocument")]
    public sealed class DependentCalculatedDocument : LinkedCalculatedDocumentBase, IDependentCalculatedDocument, ISupportOrdering
    {
        /// <summary>
        /// Backing store for SortOrder. It is created in the constructor and bound to this object.
        /// </summary>
        private readonly IntFieldProperty sortOrder;

        public DependentCalculatedDocument()
        {
            sortOrder = new IntFieldProperty(this);
        }

        [Description("Vogbit_BaseObjectList_IdentifierDescription")]
        [ObjectType(SystemObjectTypes.LinkedStockDocuments)]
        [PropertyRole(PropertyRole.ID)]
        [IsKeyProperty]
        [Caption("Vogbit_IDSTRING")]
        [IsRequired]
        [FieldName("ID")]
        public override IdFieldProperty ID => base.ID;

        /// <summary>
        /// Choosing a calculated document copies its number, date, comment, sums, document type,
        /// counteragent, residence and status fields onto this row. RefreshSQL reloads the chosen
        /// record from Views.ClDocs by its ID. The field can be set on insert and on edit.
        /// </summary>
        [DisplayProperty("Number")]
        [FieldName("ClDocID")]
        [BizObjectListType(typeof(CalculatedDocuments))]
        [ObjectType(SystemObjectTypes.CalculatedDocuments)]
        [FieldMapping("ObjectID", "ID")]
        [FieldMapping("ClDocID", "ID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Vogbit_LangId_MasterCalculatedDocumentIdentifier")]
        [IsKeyProperty]
        [FieldMapping("Date", "Date")]
        [FieldMapping("Number", "Number")]
        [FieldMapping("Comment", "Comment")]
        [RefreshSQL("select * from Views.ClDocs where ID = @ID")]
        [FieldMapping("IsAccepted", "IsAccepted")]
        [FieldMapping("Sum", "Sum")]
        [FieldMapping("DocTypeID", "DocTypeID")]
        [FieldMapping("AccSum", "AccSum")]
        [FieldMapping("CounteragentID", "CounteragentID")]
        [FieldMapping("ResidenceID", "ResidenceID")]
        [FieldMapping("DocTypeName", "DocTypeName")]
        [FieldMapping("CounteragentType", "CounteragentType")]
        [FieldMapping("ResidenceType", "ResidenceType")]
        [FieldMapping("StatusNotation", "StatusNotation")]
        [FieldMapping("StatusID", "StatusID")]
        [FieldMapping("StatusName", "StatusName")]
        [FieldMapping("StatusUID", "StatusUID")]
        [Description("Vogbit_LangId_MasterCalculatedDocumentIdentifier")]
        [IsRequired]
        public override LookupFieldProperty ClDocID => base.ClDocID;

        [Caption("Vogbit_SortOrder")]
        [PropertyRole(PropertyRole.OrderNumber)]
        [Description("Vogbit_SortOrder")]
        [PropertyAccess(PropertyAccess.Edit)]
        [FieldName("SortOrder")]
        public IntFieldProperty SortOrder => this.sortOrder;

        /// <summary>
        /// On a row that is already saved, SortOrder is always editable, even if the base rule
        /// would refuse. New rows and all other properties use the base decision.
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
        /// A new row gets its OwnerID from the owning list's "OwnerID" parameter. The list declares
        /// that parameter with a default of -1, which a new row inherits when no owner was set.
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
        /// Changes the position by one and saves straight away. A row at SortOrder 5 moves to 4 on
        /// Up and to 6 on Down. The neighbouring row is not touched here. Any other direction
        /// throws NotSupportedException.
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
        /// Index counts from 0 in the owning list. Up needs Index above 0, and Down needs Index
        /// below Count - 1, so with 4 rows Index 3 cannot go Down. Unsaved or non-editable rows,
        /// and unknown directions, give false.
        /// </summary>
        public bool AllowMove(MoveDirection direction)
        {
            switch (direction)
            {
                case MoveDirection.Up:
                    return (!base.IsNewItem && AllowEdit) && (Index > 0);

                case MoveDirection.Down:
                    return (!base.IsNewItem && AllowEdit) && (Index < (Owner.Count - 1));
            }
            return false;
        }
    }
}
