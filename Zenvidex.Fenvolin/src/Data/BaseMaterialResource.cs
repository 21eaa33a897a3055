/*
 * Defines the base record for a planned material cost line, a typed list over such records, and a
 * planned labour cost record. Each record builds its field-property objects in the constructor,
 * bound to the record, and the attributes map them to data columns, lookups and edit rights. The
 * material record listens to its item, serial-number and batch lookups. Changing the item clears
 * the serial number and batch, and their choice lists receive the current item ID when built, so
 * the choices always follow the item. Edit rules lock serial number and batch while no item is
 * set, and Move/AllowMove shift a row's sort order by one and save it at once.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Базовый класс для элементов списка материальных затрат.
    /// </summary>
    public abstract class BaseMaterialResource : BaseObject, ISupportOrdering
    {
        /// <summary>
        /// Backing field for ObjectID, the owner link of the row. For new rows InitializeInternal
        /// fills it from the owner list's parameter, so a row added to an owned list starts linked
        /// to that owner.
        /// </summary>
        private readonly IdFieldProperty _objectID;
        /// <summary>
        /// Идентификатор версии кода разработки.
        /// </summary>
        [Caption("Fenvolin_ObjectID")]
        [FieldName("ObjectID")]
        [IsRequired]
        [PropertyRole(PropertyRole.OwnerID)]
        [ObjectType(SystemObjectTypes.Objects)]
        public virtual IdFieldProperty ObjectID
        {
            // Returns the readonly field created in the constructor, so callers always get the
            // same property object. The property is virtual so a derived record can redeclare it
            // with its own attributes.
            get { return _objectID; }
        }

        /// <summary>
        /// Backing field for SortOrder, which carries the OrderNumber role and is the only value
        /// Move changes.
        /// </summary>
        private readonly IntFieldProperty _sortOrder;
        /// <summary>
        /// Порядок сортировки.
        /// </summary>
        [Description("Fenvolin_SortOrder")]
        [PropertyRole(PropertyRole.OrderNumber)]
        [PropertyAccess(PropertyAccess.Edit)]
        [Caption("Fenvolin_SortOrder")]
        [FieldName("SortOrder")]
        public IntFieldProperty SortOrder
        {
            // Move adds or subtracts one from this value and saves, so the row's position comes
            // from this number and not from where the row sits in the list.
            get { return _sortOrder; }
        }

        /// <summary>
        /// Backing field for the link-type lookup, which is required and open to change on insert
        /// and edit.
        /// </summary>
        private readonly LinkTypeLookupProperty _linkTypeID;
        /// <summary>
        /// Идентификатор типа связи.
        /// </summary>
        [Description("Fenvolin_LinkedObjects_LinkTypeIdentifierDescription")]
        [Caption("Fenvolin_LinkedObjects_LinkTypeID")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [FieldName("LinkTypeID")]
        public LinkTypeLookupProperty LinkTypeID
        {
            // The notation, comment and UID fields that follow are required text fields that
            // describe this link type.
            get { return _linkTypeID; }
        }

        private readonly StringFieldProperty _linkTypeNotation;
        /// <summary>
        /// Обозначение типа связи.
        /// </summary>
        [Description("Fenvolin_Components_LinkTypeNotationDescription")]
        [Caption("Fenvolin_ComponentCollections_LinkType")]
        [IsRequired]
        [FieldName("LinkTypeNotation")]
        public StringFieldProperty LinkTypeNotation
        {
            get { return _linkTypeNotation; }
        }

        private readonly StringFieldProperty _linkTypeComment;
        /// <summary>
        /// Название типа связи.
        /// </summary>
        [Description("Fenvolin_Components_LinkTypeNameDescription")]
        [Caption("Fenvolin_ComponentCollections_LinkTypeName")]
        [IsRequired]
        [FieldName("LinkTypeComment")]
        public StringFieldProperty LinkTypeComment
        {
            get { return _linkTypeComment; }
        }

        private readonly StringFieldProperty _linkTypeUID;
        /// <summary>
        /// Уникальный идетификатор типа связи.
        /// </summary>
        [Description("Fenvolin_GUID")]
        [Caption("Fenvolin_GUID")]
        [IsRequired]
        [FieldName("LinkTypeUID")]
        public StringFieldProperty LinkTypeUID
        {
            get { return _linkTypeUID; }
        }

        private readonly LookupFieldProperty _nomenclatureID;
        /// <summary>
        /// Идентификатор номенклатуры аккаунтинга.
        /// </summary>
        [ObjectType(SystemObjectTypes.Nomenclature)]
        [Caption("Fenvolin_NomenclatureIdentifier")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [FieldName("NomenclatureID")]
        [BizObjectListType(typeof(Nomenclature))]
        [DisplayProperty("NomenclatureNotation")]
        [IsKeyProperty]
        [FieldMapping("NomenclatureNotation", "Notation")]
        [FieldMapping("NomenclatureName", "Name")]
        [FieldMapping("NomenclatureID", "ID")]
        [Description("Fenvolin_AccountingSpecifications_NomenclatureIdentifierDescription")]
        [RefreshSQL("select * from Views.Nomenclature where ID = @ID")]
        public LookupFieldProperty NomenclatureID
        {
            // The constructor hooks NomenclatureID_EventHandler to this property. Every change of
            // the item therefore clears the serial number and the batch.
            get { return _nomenclatureID; }
        }

        /// <summary>
        /// Text copied from the chosen item through the NomenclatureNotation mapping on
        /// NomenclatureID. It has no PropertyAccess attribute of its own.
        /// </summary>
        private readonly StringFieldProperty _nomenclatureNotation;
        /// <summary>
        /// Обозначение номенклатуры аккаунтинга.
        /// </summary>
        [Caption("Fenvolin_AccountingSpecifications_NomenclatureNotation")]
        [FieldName("NomenclatureNotation")]
        [Description("Fenvolin_AccountingSpecifications_NomenclatureNotationDescription")]
        public StringFieldProperty NomenclatureNotation
        {
            get { return _nomenclatureNotation; }
        }

        private readonly StringFieldProperty _nomenclatureName;
        /// <summary>
        /// Название номенклатуры аккаунтинга.
        /// </summary>
        [Caption("Fenvolin_AccountingSpecifications_NomenclatureName")]
        [FieldName("NomenclatureName")]
        [Description("Fenvolin_AccountingSpecifications_NomenclatureNameDescription")]
        public StringFieldProperty NomenclatureName
        {
            get { return _nomenclatureName; }
        }

        /// <summary>
        /// Quantity is a required float that defaults to 0, so a new row starts with zero until the
        /// user enters an amount.
        /// </summary>
        private readonly FloatFieldProperty _quantity;
        /// <summary>
        /// Количество.
        /// </summary>
        [Caption("Fenvolin_MaterialResources_Quantity")]
        [FieldName("Quantity")]
        [Description("Fenvolin_LangId_MaterialResourceQuantityDescription")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [IsRequired]
        [DefaultValue(0)]
        public FloatFieldProperty Quantity
        {
            get { return _quantity; }
        }

        /// <summary>
        /// Unit-of-measure lookup, a required key property that can be edited on insert and edit.
        /// MeasureNotation beside it holds the unit's notation text.
        /// </summary>
        private readonly MeasureLookupProperty _measureID;
        /// <summary>
        /// Идентификатор способа измерения.
        /// </summary>
        [FieldName("MeasureID")]
        [Caption("Fenvolin_CalculatedSpecifications_MeasureIdentifier")]
        [Description("Fenvolin_CalculatedSpecifications_MeasureIdentifierDescription")]
        [IsRequired]
        [IsKeyProperty]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [ObjectType(SystemObjectTypes.Measures)]
        public MeasureLookupProperty MeasureID
        {
            get { return _measureID; }
        }

        private readonly StringFieldProperty _measureNotation;
        /// <summary>
        /// Обозначение способа измерения.
        /// </summary>
        [Caption("Fenvolin_CalculatedSpecifications_MeasureNotation")]
        [FieldName("MeasureNotation")]
        [Description("Fenvolin_CalculatedSpecifications_MeasureNotationDescription")]
        public StringFieldProperty MeasureNotation
        {
            get { return _measureNotation; }
        }

        /// <summary>
        /// Backing field for the serial-number lookup. Its choice list depends on the current
        /// record, gets the item ID from SerialNumberID_EventHandler, and stays locked for editing
        /// while NomenclatureID is null.
        /// </summary>
        private readonly LookupFieldProperty _serialNumberID;
        /// <summary>
        /// Идентификатор серийного номера.
        /// </summary>
        [Caption("Fenvolin_MaterialResources_SerialNumberIdentifier")]
        [DependsOnCurrentRecord(true)]
        [FieldName("SerialNumberID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [ObjectType(SystemObjectTypes.SerialNumbers)]
        [BizObjectListType(typeof(SerialNumbers))]
        [DisplayProperty("SerialNumber")]
        [FieldMapping("SerialNumber", "Number")]
        [FieldMapping("SerialNumberID", "ID")]
        [FieldMapping("SerialNumberComment", "Comment")]
        [Description("Fenvolin_SerialNumbers_NomenclatureSerialNumberIdentifierDescription")]
        [RefreshSQL("select * from Views.SerialNumbers where ID = @ID")]
        public LookupFieldProperty SerialNumberID
        {
            // The mappings copy the chosen serial number's Number, ID and Comment into
            // SerialNumber, SerialNumberID and SerialNumberComment.
            get { return _serialNumberID; }
        }

        private readonly StringFieldProperty _serialNumber;
        /// <summary>
        /// Серийный номер.
        /// </summary>
        [Caption("Fenvolin_SerialNumbers_NomenclatureSerialNumber")]
        [FieldName("SerialNumber")]
        [Description("Fenvolin_SerialNumbers_NomenclatureSerialNumber")]
        public StringFieldProperty SerialNumber
        {
            get { return _serialNumber; }
        }

        private readonly StringFieldProperty _serialNumberComment;
        /// <summary>
        /// Комментарий серийного номера.
        /// </summary>
        [Caption("Fenvolin_MaterialResources_NomenclatureSerialNumberComment")]
        [FieldName("SerialNumberComment")]
        [Description("Fenvolin_MaterialResources_NomenclatureSerialNumberComment")]
        public StringFieldProperty SerialNumberComment
        {
            get { return _serialNumberComment; }
        }

        /// <summary>
        /// Backing field for the batch lookup. It follows the same pattern as the serial number: it
        /// depends on the current record, its list is filtered by the item in
        /// NomenclatureBatchID_EventHandler, and it is cleared whenever the item changes.
        /// </summary>
        private readonly LookupFieldProperty _nomenclatureBatchID;
        /// <summary>
        /// Идентификатор партии номенклатуры.
        /// </summary>
        [Caption("Fenvolin_MaterialResources_NomenclatureBatchIdentifiet")]
        [DependsOnCurrentRecord(true)]
        [FieldName("NomenclatureBatchID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [ObjectType(SystemObjectTypes.NomenclatureBatches)]
        [BizObjectListType(typeof(NomenclatureBatches))]
        [DisplayProperty("NomenclatureBatchNumber")]
        [FieldMapping("NomenclatureBatchNumber", "Number")]
        [FieldMapping("NomenclatureBatchID", "ID")]
        [FieldMapping("NomenclatureBatchComment", "Comment")]
        [Description("Fenvolin_MaterialResources_NomenclatureBatchIdentifiet")]
        [RefreshSQL("select * from Views.NomenclatureBatches where ID = @ID")]
        public LookupFieldProperty NomenclatureBatchID
        {
            // The mappings copy the chosen batch's Number, ID and Comment into the three
            // NomenclatureBatch fields.
            get { return _nomenclatureBatchID; }
        }

        private readonly StringFieldProperty _nomenclatureBatchNumber;
        /// <summary>
        /// Номер партии.
        /// </summary>
        [Caption("Fenvolin_MaterialResources_Number")]
        [FieldName("NomenclatureBatchNumber")]
        [Description("Fenvolin_NomenclatureBatchs_NumberDescription")]
        public StringFieldProperty NomenclatureBatchNumber
        {
            get { return _nomenclatureBatchNumber; }
        }

        private readonly StringFieldProperty _nomenclatureBatchComment;
        /// <summary>
        /// Комментарий партии.
        /// </summary>
        [Caption("Fenvolin_MaterialResources_Comment")]
        [FieldName("NomenclatureBatchComment")]
        [Description("Fenvolin_LangId_NomenclatureBatchComment")]
        public StringFieldProperty NomenclatureBatchComment
        {
            get { return _nomenclatureBatchComment; }
        }

        /// <summary>
        /// Создает экземпляр класса.
        /// </summary>
        public BaseMaterialResource()
        {
            // Every property object is created with this record as its owner. The fields are
            // readonly, so these instances last for the life of the record and are never replaced.
            _objectID = new IdFieldProperty(this);
            _sortOrder = new IntFieldProperty(this);
            _linkTypeID = new LinkTypeLookupProperty(this);
            _linkTypeNotation = new StringFieldProperty(this);
            _linkTypeComment = new StringFieldProperty(this);
            _linkTypeUID = new StringFieldProperty(this);
            _nomenclatureID = new LookupFieldProperty(this);
            // The subscription must come after _nomenclatureID is assigned, because the NomenclatureID getter
            // returns _nomenclatureID. Subscribing earlier would dereference null.
            NomenclatureID.EventHandler += NomenclatureID_EventHandler;
            _nomenclatureNotation = new StringFieldProperty(this);
            _nomenclatureName = new StringFieldProperty(this);
            _quantity = new FloatFieldProperty(this);
            _measureID = new MeasureLookupProperty(this);
            _measureNotation = new StringFieldProperty(this);
            _serialNumberID = new LookupFieldProperty(this);
            // Subscribed right after _serialNumberID is created, for the same reason as the item handler. From
            // here on every serial-number list built for this record gets the item filter.
            SerialNumberID.EventHandler += SerialNumberID_EventHandler;
            _serialNumber = new StringFieldProperty(this);
            _serialNumberComment = new StringFieldProperty(this);
            _nomenclatureBatchID = new LookupFieldProperty(this);
            // Subscribed right after _nomenclatureBatchID is created. Batch lists built for this record are
            // filtered by the current item in the same way as serial numbers.
            NomenclatureBatchID.EventHandler += NomenclatureBatchID_EventHandler;
            _nomenclatureBatchNumber = new StringFieldProperty(this);
            _nomenclatureBatchComment = new StringFieldProperty(this);
        }
        /// <summary>
        /// Производит перевод имеющихся доступных свойств объекта в незадействованное состояние.
        /// </summary>
        /// <param name="prop">Свойство, отвечающее за возможность редактирования.</param>
        /// <param name="allow">Текущее состояние возможности редактирования.</param>
        /// <returns>Возможно ли редактирование.</returns>
        protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            // Если свойство NomenclatureBatchID не может быть доступным для редактирования, так как в свойстве NomenclatureID отсутствуют данные, то свойство приобретает состояние недоступности для редактирования.
            if (prop == NomenclatureBatchID && NomenclatureID.IsNull)
                return false;
            // Если свойство SerialNumberID не может быть доступным для редактирования, так как в свойстве NomenclatureID отсутствуют данные, то свойство приобретает состояние недоступности для редактирования.
            if (prop == SerialNumberID && NomenclatureID.IsNull)
                return false;
            // Any other property, or serial number and batch once an item is set, defers to the
            // base rule with the incoming allow value. For example, a new row with no item returns
            // false for SerialNumberID whatever allow is, while Quantity gets the base decision.
            return base.InternalPropAllowEdit(prop, allow);
        }
        /// <summary>
        /// Метод, вызываемый из конструктора.
        /// </summary>
        protected internal override void InitializeInternal()
        {
            // The base setup runs first. Only new records go on to take a default owner, so rows
            // loaded from the data source keep the ObjectID they were read with.
            base.InitializeInternal();
            if (!IsNewItem)
                return;
            // Reads the owner list's parameter as a long integer. The list class below declares
            // its LongInt owner parameter with a default of -1.
            long objectId = Owner.Params[EncryptedStrings.Get(33236)].AsLongInt;

            // -1 means no owner was given, so ObjectID stays as it is. Any other value, for
            // example 1200, is written straight into ObjectID with DirectValue.
            if (objectId != -1L)
                ObjectID.DirectValue = objectId;
        }
        /// <summary>
        /// Событие изменения идентификатора. Необходимо для обработки события окончания формирования списка объектов.
        /// </summary>
        /// <param name="sender">Объект отправитель.</param>
        /// <param name="e">Аргументы события.</param>
        void NomenclatureBatchID_EventHandler(object sender, PropertyEventArgs e)
        {
            // Если состояние события является окончанием формирования коллекции объектов, то имеющееся значение свойства NomenclatureID устанавливается свойствам, определяющим коллекцию объектов.
            if (e.EventType == PropertyEventType.CreatedBizObjectList)
                e.BizObjectList.Params[EncryptedStrings.Get(32472)].AsLongInt = NomenclatureID.AsLongInt;
        }
        /// <summary>
        /// Событие изменения идентификатора. Необходимо для обработки события окончания формирования списка объектов.
        /// </summary>
        /// <param name="sender">Объект отправитель.</param>
        /// <param name="e">Аргументы события.</param>
        void SerialNumberID_EventHandler(object sender, PropertyEventArgs e)
        {
            // Если состояние события является окончанием формирования коллекции объектов, то имеющееся значение свойства NomenclatureID устанавливается свойствам, определяющим коллекцию объектов.
            if (e.EventType == PropertyEventType.CreatedBizObjectList)
                e.BizObjectList.Params[EncryptedStrings.Get(32472)].AsLongInt = NomenclatureID.AsLongInt;
        }
        /// <summary>
        /// Событие изменения идентификатора. Необходимо для обработки направления изменения.
        /// </summary>
        /// <param name="sender">Объект отправитель.</param>
        /// <param name="e">Аргументы события.</param>
        void NomenclatureID_EventHandler(object sender, PropertyEventArgs e)
        {
            // Only a real value change acts here. Other event types, such as a choice list being
            // built, pass through without clearing anything.
            if (e.EventType != PropertyEventType.Changed)
                return;
            // Both the value and the cached choice list are cleared for batch and serial number. A
            // batch or serial number picked for the old item would not belong to the new one. The
            // emptied list is rebuilt on next use, and the CreatedBizObjectList handlers then pass
            // the new item ID.
            NomenclatureBatchID.DirectSetNull();
            NomenclatureBatchID.ClearBizObjectList();
            // Same reset for the serial number. Together with InternalPropAllowEdit this keeps
            // both dependent fields empty and tied to whichever item is current.
            SerialNumberID.DirectSetNull();
            SerialNumberID.ClearBizObjectList();
        }
        /// <summary>
        /// Функция перемещения текущей записи.
        /// </summary>
        /// <param name="direction">Направление перемещения в наборе данных.</param>
        public void Move(MoveDirection direction)
        {
            // Если направление перемещения указывает на перемещение строки на позицию вверх, то позиция строки уменьшается относительно одной позиции и происходит сохранение данных записи.
            if (direction == MoveDirection.Up)
            {
                // Example: SortOrder 3 becomes 2 and the row is saved at once. This method changes
                // only this row's value, so callers should check AllowMove first.
                SortOrder.DirectValue = SortOrder.AsInteger - 1;
                Save();
            }
            // Если направление перемещения указывает на перемещение строки на позицию вниз, то позиция строки увеличивается относительно одной позиции и происходит сохранение данных записи.
            else if (direction == MoveDirection.Down)
            {
                // Example: SortOrder 3 becomes 4, then Save persists it. A direction other than Up
                // or Down throws NotSupportedException.
                SortOrder.DirectValue = SortOrder.AsInteger + 1;
                Save();
            }
            else
                throw new System.NotSupportedException();
        }
        /// <summary>
        /// Функция проверки разрешения перемещения записи.
        /// </summary>
        /// <param name="direction">Направление перемещения в наборе данных.</param>
        /// <returns>Происходит ли перемещение записи.</returns>
        public bool AllowMove(MoveDirection direction)
        {
            // Если направление перемещения указывает на перемещение строки на позицию вверх, то проверяются следующие условия: 1) не пуст ли свойство IsNewItem (строка является новой) 2) доступно ли состояние редактирования 3) остаются ли еще строки для перемещения независимо от их порядка.
            if (direction == MoveDirection.Up)
                return !IsNewItem && AllowEdit && Index > 0;
            // Если направление перемещения указывает на перемещение строки на позицию вниз, то проверяются следующие условия: 1) не пуст ли свойство IsNewItem (строка является новой) 2) доступно ли состояние редактирования 3) остаются ли еще строки для перемещения независимо от их порядка.
            else if (direction == MoveDirection.Down)
                return !IsNewItem && AllowEdit && Index < Owner.Count - 1;
            // Any other direction returns false, so AllowMove never approves a value that Move
            // would reject. Example: in a list of 5 rows, index 0 cannot move up and index 4
            // cannot move down, and a new unsaved row cannot move at all.
            return false;
        }
    }
    /// <summary>
    /// Typed list over material rows. Its LongInt owner parameter defaults to -1, which
    /// InitializeInternal treats as no owner. The new() constraint lets the list create rows of T,
    /// and T must be a BaseMaterialResource.
    /// </summary>
    [Param("ObjectID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
    [DataSource(Zenvidex.Fenvolin.QB.Views.PlannedMaterialResources)]
    public abstract class BaseMaterialResources<T> : BaseObjectList<T>, IBaseMaterialResources where T : BaseMaterialResource, new()
    {
        /// <summary>
        /// Метод, вызываемый из конструктора.
        /// </summary>
        protected override void Created()
        {
            // The base setup runs first, then DeleteSQL is replaced with this list's own statement
            // from the encoded string table, so deletes use it instead of any base default.
            base.Created();
            DeleteSQL = EncryptedStrings.Get(78666);
        }
        /// <summary>
        /// Идентификатор версии кода разработки.
        /// </summary>
        public FieldPropertyDef ObjectID
        {
            // Looks up the property definition by the same encoded key that InitializeInternal
            // reads from Owner.Params. The explicit cast throws if the entry is not a
            // FieldPropertyDef.
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(33236)])); }
        }
        /// <summary>
        /// Порядок сортировки.
        /// </summary>
        public FieldPropertyDef SortOrder
        {
            // Every accessor below follows the same pattern: a lookup in PropertyDefs by an
            // encoded key, then a cast to FieldPropertyDef, with nothing cached between calls.
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(32996)])); }
        }
        /// <summary>
        /// Идентификатор типа связи.
        /// </summary>
        public FieldPropertyDef LinkTypeID
        {
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(31896)])); }
        }
        /// <summary>
        /// Обозначение типа связи.
        /// </summary>
        public FieldPropertyDef LinkTypeNotation
        {
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(31920)])); }
        }
        /// <summary>
        /// Название типа связи.
        /// </summary>
        public FieldPropertyDef LinkTypeComment
        {
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(33676)])); }
        }
        /// <summary>
        /// Уникальный идетификатор типа связи.
        /// </summary>
        public FieldPropertyDef LinkTypeUID
        {
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(31956)])); }
        }
        /// <summary>
        /// Идентификатор номенклатуры аккаунтинга.
        /// </summary>
        public FieldPropertyDef NomenclatureID
        {
            // Uses the same encoded key (32472) that the batch and serial-number handlers write
            // into the parameters of their choice lists.
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(32472)])); }
        }
        /// <summary>
        /// Обозначение номенклатуры аккаунтинга.
        /// </summary>
        public FieldPropertyDef NomenclatureNotation
        {
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(32620)])); }
        }
        /// <summary>
        /// Название номенклатуры аккаунтинга.
        /// </summary>
        public FieldPropertyDef NomenclatureName
        {
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(32664)])); }
        }
        /// <summary>
        /// Количество.
        /// </summary>
        public FieldPropertyDef Quantity
        {
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(32526)])); }
        }
        /// <summary>
        /// Идентификатор способа измерения.
        /// </summary>
        public FieldPropertyDef MeasureID
        {
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(32504)])); }
        }
        /// <summary>
        /// Обозначение способа измерения.
        /// </summary>
        public FieldPropertyDef MeasureNotation
        {
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(32700)])); }
        }
        /// <summary>
        /// Идентификатор серийного номера.
        /// </summary>
        public FieldPropertyDef SerialNumberID
        {
            // Definition for the serial-number lookup column. Its per-record filtering is done by
            // the record's event handler, not here.
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(32588)])); }
        }
        /// <summary>
        /// Серийный номер.
        /// </summary>
        public FieldPropertyDef SerialNumber
        {
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(32906)])); }
        }
        /// <summary>
        /// Комментарий серийного номера.
        /// </summary>
        public FieldPropertyDef SerialNumberComment
        {
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(32934)])); }
        }
        /// <summary>
        /// Идентификатор партии номенклатуры.
        /// </summary>
        public FieldPropertyDef NomenclatureBatchID
        {
            // Definition for the batch lookup column, read the same way as the others through
            // PropertyDefs.
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(32546)])); }
        }
        /// <summary>
        /// Номер партии.
        /// </summary>
        public FieldPropertyDef NomenclatureBatchNumber
        {
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(33948)])); }
        }
        /// <summary>
        /// Комментарий партии.
        /// </summary>
        public FieldPropertyDef NomenclatureBatchComment
        {
            // Last definition accessor. Its value comes from the record's NomenclatureBatchComment
            // mapping when a batch is chosen.
            get { return ((FieldPropertyDef)(PropertyDefs[EncryptedStrings.Get(33998)])); }
        }
    }
    /// <summary>
    /// Базовый класс для элемента списка запланированных трудовых затрат.
    /// </summary>
    [Caption("Fenvolin_LabourResources_BasePlannedLabourResourceCaption")]
    [ComVisible(false)]
    public class BasePlannedLabourResource : BaseLabourResource, IBasePlannedLabourResource
    {
        private readonly IdFieldProperty _finishedLabourResourceID;
        /// <summary>
        /// Идентификатор.
        /// </summary>
        [IsRequired]
        [PropertyRole(PropertyRole.ID)]
        [ObjectType(SystemObjectTypes.PlannedLabourResources)]
        [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        [FieldName("ID")]
        [Generator("object_gen")]
        [IsKeyProperty]
        [Caption("Fenvolin_IDSTRING")]
        public override IdFieldProperty ID
        {
            // Only adds attributes, including the object_gen generator and the ID role. The value
            // itself comes from the base class.
            get { return base.ID; }
        }
        /// <summary>
        /// Идентификатор завершённой трудовой ресурса.
        /// </summary>
        [Caption("Fenvolin_LabourResources_FinishedLabourResourceIdentified")]
        [BindParam("@FinishedLabourResourceID")]
        [ObjectType(SystemObjectTypes.FinishedLabourResources)]
        [IsRequired]
        [FieldName("FinishedLabourResourceID")]
        public IdFieldProperty FinishedLabourResourceID
        {
            get { return _finishedLabourResourceID; }
        }

        /// <summary>
        /// Backing field for the planned-row lookup, which can be set only on insert. Its mappings
        /// copy employee, dates, standard hours, comment, link type, sort order and owner from the
        /// chosen planned row. The mapped ID goes into PlannedLabourResourceID.
        /// </summary>
        private readonly LookupFieldProperty _plannedLabourResourceID;
        /// <summary>
        /// Идентификатор запланированной трудовой ресурса.
        /// </summary>
        [Caption("Fenvolin_LabourResources_LabourResourcesIdentifier")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.Insert)]
        [FieldName("PlannedLabourResourceID")]
        [BizObjectListType(typeof(PlannedLabourResources))]
        [ObjectType(SystemObjectTypes.PlannedLabourResources)]
        [DisplayProperty("EmployeeName")]
        [FieldMapping("EmployeeID", "EmployeeID")]
        [FieldMapping("EmployeeName", "EmployeeName")]
        [FieldMapping("StartDate", "StartDate")]
        [FieldMapping("FinishDate", "FinishDate")]
        [FieldMapping("StandardHours", "StandardHours")]
        [FieldMapping("Comment", "Comment")]
        [FieldMapping("LinkTypeID", "LinkTypeID")]
        [FieldMapping("LinkTypeUID", "LinkTypeUID")]
        [FieldMapping("LinkTypeNotation", "LinkTypeNotation")]
        [FieldMapping("LinkTypeComment", "LinkTypeComment")]
        [FieldMapping("SortOrder", "SortOrder")]
        [FieldMapping("ObjectID", "ObjectID")]
        [FieldMapping("PlannedLabourResourceID", "ID")]
        [QuickMode(QuickModeType.Never)]
        [RefreshSQL("select * from [Views].[PlannedLabourResources] where ID = @ID")]
        public LookupFieldProperty PlannedLabourResourceID
        {
            // QuickMode Never is set on this lookup, and RefreshSQL reloads one planned row by
            // @ID.
            get { return _plannedLabourResourceID; }
        }
        /// <summary>
        /// Идентификатор версии кода разработки.
        /// </summary>
        [FieldName("ObjectID")]
        [IsRequired]
        [ObjectType(SystemObjectTypes.Objects)]
        [Caption("Fenvolin_ObjectID")]
        [PropertyRole(PropertyRole.OwnerID)]
        public override IdFieldProperty ObjectID
        {
            // Redeclares the owner property with this record's attributes and returns the base
            // value unchanged.
            get { return base.ObjectID; }
        }

        /// <summary>
        /// Создает экземпляр класса.
        /// </summary>
        public BasePlannedLabourResource()
        {
            // Creates the two backing fields owned by this record. No event handlers are attached
            // here, unlike the material record.
            _plannedLabourResourceID = new LookupFieldProperty(this);
            _finishedLabourResourceID = new IdFieldProperty(this);
        }
        /// <summary>
        /// Производит перевод имеющихся доступных свойств объекта в незадействованное состояние.
        /// </summary>
        /// <param name="prop">Свойство, отвечающее за возможность редактирования.</param>
        /// <param name="allow">Текущее состояние возможности редактирования.</param>
        /// <returns>Возможно ли редактирование.</returns>
        protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            // Only PlannedLabourResourceID and FinishedLabourResourceID reach the base rule; every
            // other property returns false. Example: a request to edit ObjectID returns false even
            // when allow is true, while PlannedLabourResourceID gets whatever the base decides.
            return (prop == PlannedLabourResourceID) || (prop == FinishedLabourResourceID) ? base.InternalPropAllowEdit(prop, allow) : false;
        }
    }
}
