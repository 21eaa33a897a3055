/*
 * Models one permission record of a stored object type as typed field properties that this object
 * owns. A bit number set through BitNumber's change event is clamped to 33..64, and Mask is
 * rewritten as the single matching bit. A newly created item starts on the lowest bit number its
 * siblings in the owning list don't already use. Reordering runs an SQL call keyed on ID and then
 * reloads the owning list, so the in-memory order always comes from the database. A true IsSystem
 * flag blocks editing and deletion, and through AllowEdit it also stops the item moving, stops
 * the item below it moving up and the item above it moving down.
 */
using System;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;

#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Data
{
    // *****************************************************
    // class PermissionTypeBase
    // *****************************************************

    [System.Runtime.InteropServices.ComVisible(false)]
    [Caption("Vogbit_ObjectTypePermissions_ObjectTypePermission")]
    public abstract class PermissionTypeBase : DataObject, ISupportOrdering
    {
	#region Property Definitions

        /// <summary>
        /// Backing stores for the public properties below; being readonly, each keeps the single
        /// object the constructor creates with this record as its owner.
        /// </summary>
        private readonly IdentityFieldProperty _id;
        private readonly ObjectTypeLookupProperty _objectTypeID;
        private readonly StringFieldProperty _objectTypeName;
        private readonly StringFieldProperty _notation;
        private readonly StringFieldProperty _comment;
        private readonly StringFieldProperty _internalName;
        private readonly BoolFieldProperty _isSystem;
        private readonly IntFieldProperty _orderNumber;
        private readonly MaskFieldProperty _mask;
        private readonly SmallIntFieldProperty _bitNumber;
        private readonly DefaultPermissionValueProperty _defaultValue;
        private readonly BoolFieldProperty _isCalculated;
        private readonly BoolFieldProperty _isCollective;

	#endregion

	#region Initialization
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PermissionTypeBase()
            : base()
        {
            _id = new IdentityFieldProperty(this);
            _objectTypeID = new ObjectTypeLookupProperty(this);
            _objectTypeName = new StringFieldProperty(this);
            _notation = new StringFieldProperty(this);
            _comment = new StringFieldProperty(this);
            _isSystem = new BoolFieldProperty(this);
            _orderNumber = new IntFieldProperty(this);
            _internalName = new StringFieldProperty(this);
            _mask = new MaskFieldProperty(this);
            _bitNumber = new SmallIntFieldProperty(this);
            // The subscription must come after _bitNumber and _mask are created, because BitNumber is the
            // event source and the handler writes to Mask; moved earlier, either would still be
            // null.
            BitNumber.EventHandler += new EventHandler<PropertyEventArgs>(BitNumber_EventHandler);
            _defaultValue = new DefaultPermissionValueProperty(this);
            _isCalculated = new BoolFieldProperty(this);
            _isCollective = new BoolFieldProperty(this);
        }

	#endregion
	#region Properties

        [ObjectType(SystemObjectTypes.PermissionTypes)]
        [IsKeyProperty]
        [Generator("object_gen")]
        [FieldName("ID")]
        [Caption("Vogbit_IDSTRING")]
        [Description("Vogbit_ObjectTypePermissions_ObjectTypePermissionIdentifierDescription")]
        [IsRequired]
        [PropertyRole(PropertyRole.ID)]
        public IdentityFieldProperty ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _id;
            }
        }

        public virtual ObjectTypeLookupProperty ObjectTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _objectTypeID;
            }
        }

        [Description("Vogbit_ObjectTypePermissions_ObjectTypeNameDescription")]
        [FieldName("ObjectTypeName")]
        [Caption("Vogbit_ObjectTypePermissions_ObjectTypeName")]
        public StringFieldProperty ObjectTypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _objectTypeName;
            }
        }

        [IsRequired]
        [Caption("Vogbit_ObjectTypePermissions_PermissionName")]
        [FieldName("Notation")]
        [Description("Vogbit_ObjectTypePermissions_PermissionNameDescription")]
        [PropertyRole(PropertyRole.Notation)]
        [Zenvidex.Fenvolin.Data.PropertyAccess(Data.PropertyAccess.InsertEdit)]
        public StringFieldProperty Notation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _notation;
            }
        }

        [Description("Vogbit_Comment")]
        [Zenvidex.Fenvolin.Data.PropertyAccess(Data.PropertyAccess.InsertEdit)]
        [Caption("Vogbit_Comment")]
        [FieldName("Comment")]
        public StringFieldProperty Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _comment;
            }
        }

        [Description("Vogbit_Permissions_InternalNameDescription")]
        [Zenvidex.Fenvolin.Data.PropertyAccess(Data.PropertyAccess.InsertEdit)]
        [IsRequired]
        [FieldName("InternalName")]
        [Caption("Vogbit_Permissions_InternalName")]
        public StringFieldProperty InternalName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _internalName;
            }
        }

        [Description("Vogbit_IsSystem")]
        [DefaultValue(false)]
        [FieldName("IsSystem")]
        [Caption("Vogbit_IsSystem")]
        public BoolFieldProperty IsSystem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isSystem;
            }
        }

        [PropertyRole(PropertyRole.OrderNumber)]
        [FieldName("OrderNumber")]
        [Caption("Vogbit_SortOrder")]
        [Description("Vogbit_SortOrder")]
        public IntFieldProperty OrderNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _orderNumber;
            }
        }

        [FieldName("Mask")]
        [Description("Vogbit_Permissions_BinaryMaskDescription")]
        [Caption("Vogbit_Permissions_Mask")]
        public MaskFieldProperty Mask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mask;
            }
        }

        [Description("Vogbit_Permissions_BitNumberDescription")]
        [IsRequired]
        [Zenvidex.Fenvolin.Data.PropertyAccess(Data.PropertyAccess.InsertEdit)]
        [FieldName("BitNumber")]
        [Caption("Vogbit_Permissions_BitNumber")]
        public SmallIntFieldProperty BitNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _bitNumber;
            }
        }

        [Zenvidex.Fenvolin.Data.PropertyAccess(Data.PropertyAccess.InsertEdit)]
        [IsRequired]
        [DefaultValue("0")]
        [FieldName("DefaultValue")]
        [Caption("Vogbit_Permissions_DefaultValue")]
        [Description("Vogbit_Permissions_DefaultValueDescription")]
        public DefaultPermissionValueProperty DefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _defaultValue;
            }
        }

        [FieldName("IsCalculated")]
        [DefaultValue(false)]
        [Caption("Vogbit_ObjectTypePermissions_Calculated")]
        [Description("Vogbit_ObjectTypePermissions_Calculated")]
        public BoolFieldProperty IsCalculated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isCalculated;
            }
        }

        [FieldName("IsCollective")]
        [Zenvidex.Fenvolin.Data.PropertyAccess(Data.PropertyAccess.InsertEdit)]
        [Caption("Vogbit_ObjectTypePermissions_Collective")]
        [Description("Vogbit_ObjectTypePermissions_Collective")]
        [DefaultValue(false)]
        public BoolFieldProperty IsCollective
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isCollective;
            }
        }

        /// <summary>
        /// The sibling one place before this one in the owning list, or null for the first item;
        /// since the list query sorts by OrderNumber, this is the neighbour one step higher in sort
        /// order.
        /// </summary>
        private PermissionTypeBase PreviousItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (IsFirstItem)
                    return null;
                else
                    return (PermissionTypeBase)Owner[Index - 1];
            }
        }

        /// <summary>
        /// A system permission can never be deleted, whatever the base rule says.
        /// </summary>
        public override bool AllowDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (!IsSystem.AsBoolean && base.AllowDelete);
            }
        }

        /// <summary>
        /// The same rule applies to editing, and AllowMove depends on it, so system entries also
        /// keep their place in the order.
        /// </summary>
        public override bool AllowEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (!IsSystem.AsBoolean && base.AllowEdit);
            }
        }

	#endregion
	#region Methods

        /// <summary>
        /// Moves this instance of this object type in the specified direction
        /// </summary>
        /// <param name="direction">The move direction</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Move(MoveDirection direction)
        {
            // Left, Right and any move AllowMove rejects raise NotSupportedException, so callers
            // that want to avoid the exception should ask AllowMove first.
            if (!AllowMove(direction))
                throw new NotSupportedException();

            string s;

            // Only Up and Down reach the SQL call; each chooses a different fetched piece s, which
            // is placed between two other fetched pieces to form the statement text.
            switch (direction)
            {
                case MoveDirection.Up:
                    s = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(49484);
                    break;
                case MoveDirection.Down:
                    s = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(49492);
                    break;
                default:
                    return;
            }

            // The statement gets one parameter, whose name is fetched and whose value is this
            // record's ID as a long, so the reorder happens in the database and no OrderNumber is
            // changed in memory.
            Application.SqlExec(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(106500) + s + j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(4088),
                true, new object[] { j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(49608), ID.AsLongInt });
            // Reloads the owning list so that Index, IsFirstItem and IsLastItem reflect the new
            // order; without the reload the list would keep its old order.
            Owner.Refresh();
        }
	
	    /// <summary>
        /// Returns whether this instance of this object type can be moved in the specified direction
        /// </summary>
        /// <param name="direction">The move direction</param>
        /// <returns>True if this instance of this object type can be moved in the specified direction</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowMove(MoveDirection direction)
        {
            switch (direction)
            {
                case MoveDirection.Left:
                    return false;
                    
                case MoveDirection.Right:
                    return false;

                case MoveDirection.Up:
                    // PreviousItem is read only after !IsFirstItem has passed, so the null it
                    // returns for the first item is never dereferenced. The item above must also
                    // be editable: in a list [A (system), B], B cannot move up because A.AllowEdit
                    // is false.
                    return (!IsNewItem && this.AllowEdit && !IsFirstItem && PreviousItem.AllowEdit);

                case MoveDirection.Down:
                    // Moving down checks this item, that it is not last, and that the item below is editable.
                    return (!IsNewItem && this.AllowEdit && !IsLastItem && ((PermissionTypeBase)Owner[Index + 1]).AllowEdit);

                default:
                    return false;
            }
        }

        /// <summary>
        /// Acts only on Changing events, before the new value is stored, and replaces the incoming
        /// value with its clamped form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BitNumber_EventHandler(object sender, PropertyEventArgs e)
        {
            if (e.EventType == PropertyEventType.Changing)
            {
                int value = Converter.ToInt32(e.Value);
                // Clamps to 33..64: an input of 10 becomes 33, 70 becomes 64, and 40 stays 40.
                if (value < 33)
                    value = 33;
                if (value > 64)
                    value = 64;
                e.Value = value;
                // Bit number n maps to the mask 2^(n-1). For example, 33 gives 4294967296 (2^32)
                // and 40 gives 549755813888 (2^39), so each permission takes a single bit in the
                // upper half of the 64-bit mask.
                Mask.DirectValue = 1L << (value - 1);
            }
        }

        /// <summary>
        /// Base initialization runs first. Only new items get a bit number here, so records loaded
        /// from storage keep theirs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void InitializeInternal()
        {
            base.InitializeInternal();
            if (IsNewItem)
            {
                // i is declared outside the loop because its final value is the result: the first
                // number from 33 upward that no sibling holds. For example, if the siblings hold
                // 33, 34 and 36, the scan stops at 35.
                int i;

                // find unused bit number
                for (i = 33; i < 64; i++)
                {
                    bool found = false;
                    // Checks every other item in Owner, skipping this one. It reads each sibling's
                    // value under the same fetched key that PermissionTypesBase uses for its
                    // BitNumber definition.
                    for (int j = 0; j < Owner.Count; j++)
                    {
                        if (Owner[j] != this &&
                            Owner[j][j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(40632)].AsSmallInt == i)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found == false)
                        break;
                }

                // Only the bit number is stored here; Mask is written by the Changing handler.
                BitNumber.DirectValue = i;
            }
        }
	#endregion

    }

}
