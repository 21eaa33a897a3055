#pragma warning disable 0108
namespace Zenvidex.Fenvolin.Data
{
    using System;
    using System.Runtime.InteropServices;
    using Zenvidex.Fenvolin.Tools;
    
    /// <summary>
    /// Vogbit_RegistrationCards_RegistrationCard
    /// </summary>
    [ComVisible(false)]
    [Caption(@"Vogbit_RegistrationCards_RegistrationCard")]
    public sealed class RegistrationCard : MultiArrangedObject, IRegistrationCard
    {
        /// <summary>The list parameter a registration card's ID is passed under.</summary>
        internal new const string Name = "RegCardID";

        /// <summary>
        /// Lookup for the item. Its Changed handler clears the batch and serial number, and its
        /// value is passed to their lookup lists, so both depend on it.
        /// </summary>
        private readonly NomenclatureLookupProperty nomenclatureId;
        /// <summary>
        /// This and the other notation, name and comment fields for the item, warehouse, measure,
        /// batch and serial number are only exposed; nothing in this class assigns them.
        /// </summary>
        private readonly StringFieldProperty nomenclatureNotation;
        private readonly StringFieldProperty nomenclatureName;
        /// <summary>
        /// The target of this lookup follows warehouseType, both for the list it opens
        /// (WarehouseID_EventHandler) and for the object type it reports (InternalPropObjectType).
        /// </summary>
        private readonly WarehouseLookupProperty warehouseId;
        private readonly StringFieldProperty warehouseNotation;
        private readonly StringFieldProperty warehouseName;
        private readonly StringFieldProperty number;
        private readonly StringFieldProperty comment;
        private readonly CurrencyFieldProperty cost;
        private readonly BoolFieldProperty closed;
        private readonly DateFieldProperty openDate;
        private readonly MeasureLookupProperty measureId;
        private readonly StringFieldProperty measureNotation;
        private readonly StringFieldProperty measureName;
        private readonly NomenclatureBatchLookupProperty nomenclatureBatchId;
        private readonly StringFieldProperty nomenclatureBatchNumber;
        private readonly StringFieldProperty nomenclatureBatchComment;
        private readonly SerialNumberLookupProperty serialNumberId;
        private readonly StringFieldProperty serialNumberNumber;
        private readonly StringFieldProperty serialNumberComment;
        /// <summary>
        /// Decides what WarehouseID points at. Only the two InventorySystem constants handled below
        /// change the behaviour; any other value leaves the base result in place.
        /// </summary>
        private readonly ResidenceTypeFieldProperty warehouseType;
        /// <summary>
        /// Stock and stockSum carry no access attribute and no handler, so this class only exposes
        /// them.
        /// </summary>
        private readonly CurrencyFieldProperty stock;
        private readonly CurrencyFieldProperty stockSum;
        
        /// <summary>
        /// Creates every property with this card as owner and subscribes five handlers. Because
        /// this happens in the constructor, the handlers are already attached when
        /// InitializeInternal or later editing raises events.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RegistrationCard()
        {
            
            // Properties
            this.nomenclatureId = new NomenclatureLookupProperty(this);
            // Without this subscription, the batch and serial number would keep values that were
            // chosen for a previous item after the item changes.
            this.nomenclatureId.EventHandler += NomenclatureId_EventHandler;
            this.nomenclatureNotation = new StringFieldProperty(this);
            this.nomenclatureName = new StringFieldProperty(this);
            this.warehouseId = new WarehouseLookupProperty(this);
            // The warehouse handler is the only place where the warehouse list can be swapped for
            // employees or divisions.
            this.warehouseId.EventHandler += WarehouseID_EventHandler;
            this.warehouseNotation = new StringFieldProperty(this);
            this.warehouseName = new StringFieldProperty(this);
            this.number = new StringFieldProperty(this);
            this.comment = new StringFieldProperty(this);
            this.cost = new CurrencyFieldProperty(this);
            this.closed = new BoolFieldProperty(this);
            this.openDate = new DateFieldProperty(this);
            this.measureId = new MeasureLookupProperty(this);
            this.measureNotation = new StringFieldProperty(this);
            this.measureName = new StringFieldProperty(this);
            this.nomenclatureBatchId = new NomenclatureBatchLookupProperty(this);
            this.nomenclatureBatchId.EventHandler += NomenclatureBatchID_EventHandler;
            this.nomenclatureBatchNumber = new StringFieldProperty(this);
            this.nomenclatureBatchComment = new StringFieldProperty(this);
            this.serialNumberId = new SerialNumberLookupProperty(this);
            this.serialNumberId.EventHandler += SerialNumberID_EventHandler;
            this.serialNumberNumber = new StringFieldProperty(this);
            this.serialNumberComment = new StringFieldProperty(this);
            this.warehouseType = new ResidenceTypeFieldProperty(this);
            // A change of the warehouse type can clear the chosen warehouse; see
            // WarehouseType_EventHandler.
            this.warehouseType.EventHandler += WarehouseType_EventHandler;
            this.stock = new CurrencyFieldProperty(this);
            this.stockSum = new CurrencyFieldProperty(this);
        }
        
        /// <summary>
        /// Vogbit_BaseObjectList_Identifier
        /// </summary>
        [Caption(@"Vogbit_IDSTRING")]
        [Description(@"Vogbit_BaseObjectList_IdentifierDescription")]
        [FieldName("ID")]
        [IsRequired()]
        [IsKeyProperty()]
        [PropertyRole(PropertyRole.ID)]
        [ObjectType(SystemObjectTypes.RegistrationCards)]
        public override IdFieldProperty ID
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the base key property cast to IdFieldProperty. The ObjectType attribute
                // above ties this key to the RegistrationCards object type.
                return base.ID;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_NomenclatureIdentifier
        /// </summary>
        [Caption(@"Vogbit_NomenclatureIdentifier")]
        [Description(@"Vogbit_RegistrationCards_NomenclatureIdentifierDescription")]
        [FieldName("NomenclatureID")]
        [IsRequired()]
        [PropertyAccess(PropertyAccess.Insert)]
        public NomenclatureLookupProperty NomenclatureID
        {
            // Required, and marked Insert access only. When the owner supplies a nomenclatureId
            // above zero, the field is prefilled and InternalPropAllowEdit also refuses editing.
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureId;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_NomenclatureNotation
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_NomenclatureNotation")]
        [Description(@"Vogbit_RegistrationCards_NomenclatureNotationDescription")]
        [FieldName("NomenclatureNotation")]
        public StringFieldProperty NomenclatureNotation
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureNotation;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_NomenclatureName
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_NomenclatureName")]
        [Description(@"Vogbit_RegistrationCards_NomenclatureNameDescription")]
        [FieldName("NomenclatureName")]
        public StringFieldProperty NomenclatureName
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureName;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_WarehouseIdentifier
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_WarehouseIdentifier")]
        [Description(@"Vogbit_RegistrationCards_WarehouseIdentifierDescription")]
        [FieldName("WarehouseID")]
        [IsRequired()]
        [PropertyAccess(PropertyAccess.Insert)]
        public WarehouseLookupProperty WarehouseID
        {
            // Required and Insert-only. It is prefilled together with WarehouseType when a
            // warehouseId parameter above zero is given, and both are then locked.
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return warehouseId;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_WarehouseNotation
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_WarehouseNotation")]
        [Description(@"Vogbit_RegistrationCards_WarehouseNotationDescription")]
        [FieldName("WarehouseNotation")]
        public StringFieldProperty WarehouseNotation
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return warehouseNotation;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_WarehouseName
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_WarehouseName")]
        [Description(@"Vogbit_RegistrationCards_WarehouseNameDescription")]
        [FieldName("WarehouseName")]
        public StringFieldProperty WarehouseName
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return warehouseName;
            }
        }
        
        /// <summary>
        /// Vogbit_Number
        /// </summary>
        [Caption(@"Vogbit_Number")]
        [Description(@"Vogbit_RegistrationCards_RegistrationCardNumberDescription")]
        [FieldName("Number")]
        [IsRequired()]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public StringFieldProperty Number
        {
            // Required text that stays editable after insert. This class neither generates nor
            // checks it.
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return number;
            }
        }
        
        /// <summary>
        /// Vogbit_Comment
        /// </summary>
        [Caption(@"Vogbit_Comment")]
        [Description(@"Vogbit_RegistrationCards_RegistrationCardCommentDescription")]
        [FieldName("Comment")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public StringFieldProperty Comment
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return comment;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_Cost
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_Cost")]
        [Description(@"Vogbit_RegistrationCards_RegistrationCardCostDescription")]
        [FieldName("Cost")]
        [IsRequired()]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public CurrencyFieldProperty Cost
        {
            // Required currency value, editable at insert and afterwards. Nothing in this class
            // fills or checks it.
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return cost;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_Closed
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_Closed")]
        [Description(@"Vogbit_RegistrationCards_RegistrationCardClosedDescription")]
        [FieldName("Closed")]
        [PropertyAccess(PropertyAccess.Edit)]
        public BoolFieldProperty Closed
        {
            // Marked Edit access only, unlike most fields. A new card starts with false, set by
            // InitializeInternal.
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return closed;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_OpenDate
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_OpenDate")]
        [Description(@"Vogbit_RegistrationCards_RegistrationCardOpenDateDescription")]
        [FieldName("CloseDate")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public DateFieldProperty OpenDate
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // InitializeInternal fills this with DateTime.Now.Date, which is the current local
                // day with the time part set to midnight.
                return openDate;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_MeasureIdentifier
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_MeasureIdentifier")]
        [Description(@"Vogbit_RegistrationCards_MeasureIdentifierDescription")]
        [FieldName("MeasureID")]
        [IsRequired()]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public MeasureLookupProperty MeasureID
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Required and editable. Unlike the item and the warehouse, no parameter prefills
                // or locks it.
                return measureId;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_MeasureNotation
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_MeasureNotation")]
        [Description(@"Vogbit_RegistrationCards_MeasureNotationDescription")]
        [FieldName("MeasureNotation")]
        public StringFieldProperty MeasureNotation
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return measureNotation;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_MeasureName
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_MeasureName")]
        [Description(@"Vogbit_RegistrationCards_MeasureNameDescription")]
        [FieldName("MeasureName")]
        public StringFieldProperty MeasureName
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return measureName;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_NomenclatureBatchIdentifier
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_NomenclatureBatchIdentifier")]
        [Description(@"Vogbit_RegistrationCards_NomenclatureBatchIdentifierDescription")]
        [DependsOnCurrentRecord(true)]
        [FieldName("NomenclatureBatchID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public NomenclatureBatchLookupProperty NomenclatureBatchID
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Refused for editing until an item is chosen or when nomenclatureBatchId fixed
                // it. Its handler passes the current nomenclature to the list, and
                // DependsOnCurrentRecord marks the lookup as tied to this record.
                return nomenclatureBatchId;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_NomenclatureBatchNumber
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_NomenclatureBatchNumber")]
        [Description(@"Vogbit_RegistrationCards_NomenclatureBatchNumberDescription")]
        [FieldName("NomenclatureBatchNumber")]
        public StringFieldProperty NomenclatureBatchNumber
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureBatchNumber;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_NomenclatureBatchComment
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_NomenclatureBatchComment")]
        [Description(@"Vogbit_RegistrationCards_NomenclatureBatchCommentDescription")]
        [FieldName("NomenclatureBatchComment")]
        public StringFieldProperty NomenclatureBatchComment
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureBatchComment;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_SerialNumberIdentifier
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_SerialNumberIdentifier")]
        [Description(@"Vogbit_RegistrationCards_SerialNumberIdentifierDescription")]
        [DependsOnCurrentRecord(true)]
        [FieldName("SerialNumberID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public SerialNumberLookupProperty SerialNumberID
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Follows the same rules as the batch: it is editable only once an item is set, is
                // locked by serialNumberId, and its list receives the current nomenclature.
                return serialNumberId;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_SerialNumber
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_SerialNumber")]
        [Description(@"Vogbit_RegistrationCards_SerialNumberDescription")]
        [FieldName("SerialNumberNumber")]
        public StringFieldProperty SerialNumberNumber
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return serialNumberNumber;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_SerialNumberComment
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_SerialNumberComment")]
        [Description(@"Vogbit_RegistrationCards_SerialNumberCommentDescription")]
        [FieldName("SerialNumberComment")]
        public StringFieldProperty SerialNumberComment
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return serialNumberComment;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_WarehouseType
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_WarehouseType")]
        [Description(@"Vogbit_RegistrationCards_WarehouseTypeDescription")]
        [FieldName("WarehouseType")]
        [IsRequired()]
        [DefaultValue(@"D")]
        [PropertyAccess(PropertyAccess.Insert)]
        public ResidenceTypeFieldProperty WarehouseType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Required, Insert-only, with default D. InitializeInternal writes either the type
                // that InventorySystem reports for the supplied warehouse or D explicitly.
                return warehouseType;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_Stock
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_Stock")]
        [Description(@"Vogbit_RegistrationCards_StockDescription")]
        [FieldName("Stock")]
        public CurrencyFieldProperty Stock
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return stock;
            }
        }
        
        /// <summary>
        /// Vogbit_RegistrationCards_StockSum
        /// </summary>
        [Caption(@"Vogbit_RegistrationCards_StockSum")]
        [Description(@"Vogbit_RegistrationCards_StockSumDescription")]
        [FieldName("StockSum")]
        public CurrencyFieldProperty StockSum
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return stockSum;
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void InitializeInternal()
        {
            // Base initialization runs first. Everything after it applies only to new cards, so
            // loading an existing card keeps its stored values.
            base.InitializeInternal();
            
            if (!this.IsNewItem)
            {
                return;
            }
            // Parameters are read from the owner list. Any value of zero or below counts as not
            // supplied: for example, a nomenclatureId of 0 leaves the item empty and skips the
            // batch and serial parameters entirely.
            long nomenclatureIdParam = this.Owner.Params[@"nomenclatureId"].AsLongInt;
            long nomenclatureBatchIdParam;
            // Batch and serial number are filled only inside this branch, so a nomenclatureBatchId
            // or serialNumberId without a nomenclatureId above zero is ignored. The item is
            // written first, so any clearing done by its Changed handler cannot undo the batch and
            // serial number written after it.
            if (nomenclatureIdParam > 0)
            {
                // Заполняем номенклатуру, если указан параметр.
                this.NomenclatureID.DirectValue = nomenclatureIdParam;
                
                // Заполняем партию номенклатуры, если указан параметр.
                nomenclatureBatchIdParam = this.Owner.Params[@"nomenclatureBatchId"].AsLongInt;
                if (nomenclatureBatchIdParam > 0)
                {
                    // Because the parameter is above zero, InternalPropAllowEdit will also refuse
                    // editing of this batch.
                    this.NomenclatureBatchID.DirectValue = nomenclatureBatchIdParam;
                }
                
                // Заполняем серийный номер номенклатуры, если указан параметр.
                long serialNumberIdParam = this.Owner.Params[@"serialNumberId"].AsLongInt;
                if (serialNumberIdParam > 0)
                {
                    // Because the parameter is above zero, this serial number is locked in the
                    // same way.
                    this.SerialNumberID.DirectValue = serialNumberIdParam;
                }
            }
            
            // Заполняем тип склада и склад, если указан параметр "warehouseId".
            nomenclatureBatchIdParam = this.Owner.Params[@"warehouseId"].AsLongInt;
            // From here on, nomenclatureBatchIdParam holds the warehouseId parameter, not a batch
            // id.
            if (nomenclatureBatchIdParam > 0)
            {
                // The type is set before the warehouse. InternalPropObjectType and the warehouse
                // list handler both read WarehouseType, so the id is then resolved against the
                // right object type. InventorySystem.GetWarehouseType derives that type from the
                // warehouse id.
                this.WarehouseType.DirectValue = InventorySystem.GetWarehouseType(
                    this.Application,
                    this,
                    nomenclatureBatchIdParam);
                this.WarehouseID.DirectValue = nomenclatureBatchIdParam;
            }
            else
            {
                // Without a warehouse parameter, the type falls back to D, the same value as the
                // DefaultValue attribute, and the warehouse stays empty and editable.
                this.WarehouseType.DirectValue = @"D";
            }
            
            // Заполняем поля даты открытия карточки и закрыта ли карточка.
            this.OpenDate.DirectValue = DateTime.Now.Date;
            // Every new card therefore starts open and dated today, whatever parameters were
            // passed.
            this.Closed.DirectValue = false;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NomenclatureBatchID_EventHandler(object sender, PropertyEventArgs e)
        {
            // Acts only right after the batch lookup list is created, writing the card's current
            // NomenclatureID into the list's nomenclatureId parameter. NomenclatureId_EventHandler
            // drops this list on each item change, so the next list created carries the new item.
            if (e.EventType == PropertyEventType.CreatedBizObjectList)
            {
                e.BizObjectList.Params[@"nomenclatureId"].AsLongInt = this.NomenclatureID.AsLongInt;
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SerialNumberID_EventHandler(object sender, PropertyEventArgs e)
        {
            // Mirrors the batch handler: the serial number list gets the current nomenclature when
            // it is created, and it is discarded on each item change so it is rebuilt for the new
            // item.
            if (e.EventType == PropertyEventType.CreatedBizObjectList)
            {
                e.BizObjectList.Params[@"nomenclatureId"].AsLongInt = this.NomenclatureID.AsLongInt;
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override SystemObjectTypes InternalPropObjectType(
            Property prop,
            SystemObjectTypes defaultObjectType)
        {
            // Only the warehouse lookup is redirected. The cost-responsible-thing type reports
            // employees, the division type reports divisions, and every other type falls through
            // to the base result. This mapping must match the one in WarehouseID_EventHandler.
            if (prop == this.WarehouseID)
            {
                switch (this.WarehouseType.FieldValue)
                {
                    case InventorySystem.WarehouseTypeCostResponsibleThing:
                        return SystemObjectTypes.Employees;
                    
                    case InventorySystem.WarehouseTypeDivision:
                        return SystemObjectTypes.Divisions;
                }
            }
            
            return base.InternalPropObjectType(prop, defaultObjectType);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            // Номенклатура.
            if (prop == this.NomenclatureID && this.Owner.Params[@"nomenclatureId"].AsLongInt > 0)
            {
                // An item supplied by the owner parameter stays fixed. Without that parameter, the
                // later checks and finally the base decide.
                return false;
            }
            
            // Склад.
            if (prop == this.WarehouseID || prop == this.WarehouseType)
            {
                // Warehouse and type are locked together when warehouseId is above zero, matching
                // InitializeInternal, which filled both from that parameter. A value of 0 or -1
                // leaves them editable.
                if (this.Owner.Params[@"warehouseId"].AsLongInt > 0)
                {
                    return false;
                }
            }
            
            // Партия.
            if (prop == this.NomenclatureBatchID)
            {
                // The batch stays read-only while no item is chosen, since its list is built from
                // NomenclatureID, and also when nomenclatureBatchId fixed it. For example, with an
                // item set and nomenclatureBatchId 0 the base decides; with no item the result is
                // false whatever the parameter.
                if (this.NomenclatureID.IsNull || this.Owner.Params[@"nomenclatureBatchId"].AsLongInt > 0)
                {
                    return false;
                }
            }
            
            // Серийный номер.
            if (prop == this.SerialNumberID)
            {
                // Uses the same two conditions as the batch, with serialNumberId as the locking
                // parameter.
                if (this.NomenclatureID.IsNull || this.Owner.Params[@"serialNumberId"].AsLongInt > 0)
                {
                    return false;
                }
            }
            
            // Every property not refused above gets the base decision, together with the incoming
            // allow flag.
            return base.InternalPropAllowEdit(prop, allow);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NomenclatureId_EventHandler(object sender, PropertyEventArgs e)
        {
            // Only real value changes matter. On a change, the batch and serial number are set to
            // null and their cached lists dropped, because both were chosen for the previous item
            // and their lists carry its id.
            if (e.EventType != PropertyEventType.Changed)
            {
                return;
            }
            this.NomenclatureBatchID.DirectSetNull();
            this.NomenclatureBatchID.ClearBizObjectList();
            this.SerialNumberID.DirectSetNull();
            this.SerialNumberID.ClearBizObjectList();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WarehouseType_EventHandler(object sender, PropertyEventArgs e)
        {
            // Qualifies on a change of a new card, or of an existing card whose previous type was
            // not empty and differs as text from the new one; an existing card going from an empty
            // type to any value does not qualify. Even then, the warehouse is cleared only when
            // the warehouseId parameter equals exactly -1, and any other value, including zero,
            // keeps it.
            if (e.EventType == PropertyEventType.Changed && (this.IsNewItem ||
                (!Converter.IsNullOrEmpty(this.WarehouseType.OldValue) &&
                this.WarehouseType.OldValue.ToString() != this.WarehouseType.AsString)))
            {
                // Если пришли из операции, то склад заполнется не пользователем, а на основании складского ордера,
                // и останавливаться нельзя.
                if (this.Owner.Params[@"warehouseId"].AsLongInt == -1)
                {
                    // Очищаем склад.
                    this.WarehouseID.DirectSetNull();
                    // Dropping the list as well as the value makes the next list creation go
                    // through WarehouseID_EventHandler again, so the list is built for the new
                    // type.
                    this.WarehouseID.ClearBizObjectList();
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WarehouseID_EventHandler(object sender, PropertyEventArgs e)
        {
            // Acts when the warehouse lookup list is about to be created, letting the card supply
            // a list class chosen by WarehouseType.
            if (e.EventType == PropertyEventType.CreatingBizObjectList)
            {
                Type boType = null;
                // Uses the same mapping as InternalPropObjectType. Both must change together, or
                // the list shown and the object type reported would disagree.
                switch (this.WarehouseType.FieldValue)
                {
                    case InventorySystem.WarehouseTypeCostResponsibleThing:
                        boType = typeof(Employees);
                        break;
                    
                    case InventorySystem.WarehouseTypeDivision:
                        boType = typeof(Divisions);
                        break;
                }
                
                // Создаем и настраиваем список, если указан тип.
                if (boType != null)
                {
                    // The chosen list class is created through FastActivator and given the
                    // application and this card as creation parameters before being returned
                    // through the event. For any other type, boType stays null and this handler
                    // leaves the event's list as it was.
                    BizObjectList owner = (BizObjectList)FastActivator.CreateInstance(boType);
                    owner.SetCreateParams(this.Application, this);
                    e.BizObjectList = owner;
                }
            }
        }
    }
}
