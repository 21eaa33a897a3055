/*
 * Defines the common document object whose supplier and consumer parties are each an employee or a
 * division, chosen by a one-letter type code ("S" or "U"). The constructor creates one property
 * wrapper per stored field and subscribes handlers to the two type properties and the two party ID
 * properties. Changing a party type clears that party's ID and its cached lookup list. The next
 * lookup then rebuilds the list as Employees or Divisions through the CreatingBizObjectList
 * handler. InternalPropAllowEdit locks every property once IsAccepted is true, and lets a party
 * type be edited only while no party is saved, while AcceptDocument and UnAcceptDocument run one
 * stored procedure with opposite flags.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Базовый класс финансового документа
    /// </summary>
    [ComVisible(false)]
    public abstract class AccountingDocumentBase : MultiArrangedObject
    {
        #region Получение свойств

        /// <summary>
        /// Each field is created once in the constructor and only exposed through the attributed
        /// properties below, whose FieldName attributes bind it to a column.
        /// </summary>
        readonly StringFieldProperty propComment;
        readonly StringFieldProperty propNumber;
        readonly DateFieldProperty propDate;
        readonly BoolFieldProperty propIsAccepted;

        readonly LinkTypeLookupProperty propLinkTypeID;
        readonly StringFieldProperty propLinkTypeNotation;

        /// <summary>
        /// Hold the party type codes; "S" selects employees and "U" selects divisions, both for the
        /// object type and for the lookup list class.
        /// </summary>
        readonly ResidenceTypeFieldProperty propSupplierType;
        readonly ResidenceTypeFieldProperty propConsumerType;

        /// <summary>
        /// The ID lookups depend on the matching type field: their list and object type are derived
        /// from it, and they are nulled when it changes.
        /// </summary>
        readonly LookupFieldProperty propSupplierID;
        readonly StringFieldProperty propSupplierNotation;
        readonly StringFieldProperty propSupplierName;

        readonly LookupFieldProperty propConsumerID;
        readonly StringFieldProperty propConsumerNotation;
        readonly StringFieldProperty propConsumerName;

        /// <summary>
        /// The same document carries two amounts, one in the supplier's currency and one in the
        /// consumer's.
        /// </summary>
        readonly CurrencyFieldProperty propSupplierSum;
        readonly CurrencyFieldProperty propConsumerSum;

        #endregion

        #region Конструктор

        /// <summary>
        /// Конструктор класса
        /// </summary>
        protected AccountingDocumentBase() : base()
        {
            propComment = new StringFieldProperty(this);
            propNumber = new StringFieldProperty(this);
            propDate = new DateFieldProperty(this);
            propIsAccepted = new BoolFieldProperty(this);

            propLinkTypeID = new LinkTypeLookupProperty(this);
            propLinkTypeNotation = new StringFieldProperty(this);

            propSupplierType = new ResidenceTypeFieldProperty(this);
            // Subscribing here, before any value is loaded or edited, ensures that every later
            // type change resets the matching party ID.
            SupplierType.EventHandler += SupplierType_EventHandler;

            propConsumerType = new ResidenceTypeFieldProperty(this);
            ConsumerType.EventHandler += ConsumerType_EventHandler;

            propSupplierID = new LookupFieldProperty(this);
            // Without this subscription the supplier lookup would not get a list of employees or
            // divisions matching SupplierType.
            SupplierID.EventHandler += SupplierID_EventHandler;
            propSupplierNotation = new StringFieldProperty(this);
            propSupplierName = new StringFieldProperty(this);

            propConsumerID = new LookupFieldProperty(this);
            ConsumerID.EventHandler += ConsumerID_EventHandler;
            propConsumerNotation = new StringFieldProperty(this);
            propConsumerName = new StringFieldProperty(this);

            propSupplierSum = new CurrencyFieldProperty(this);
            propConsumerSum = new CurrencyFieldProperty(this);
        }

        #endregion

        #region Внутренние методы

        /// <summary>
        /// Доступно свойство для редактирования?
        /// </summary>
        protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            // Acceptance is checked first, so an accepted document refuses edits to every
            // property, including Comment and the sums, before any per-property rule runs.
            if (IsAccepted.AsBoolean)
                return false;
            // A new document lets the supplier type be edited whenever the base allows it. An
            // existing one reads the loaded row's SupplierID, not the current property, so a
            // document saved with supplier 15 keeps its type locked, while one saved with 0 can
            // still change it.
            if (prop == SupplierType)
                return (IsNewItem) ? base.InternalPropAllowEdit(prop, allow) : (Converter.ToInt32(DataRow["SupplierID"]) == 0) && base.InternalPropAllowEdit(prop, allow);
            // Same rule as for the supplier type, applied to the consumer side using the row's
            // stored ConsumerID.
            if (prop == ConsumerType)
                return (IsNewItem) ? base.InternalPropAllowEdit(prop, allow) :
                    (Converter.ToInt32(DataRow["ConsumerID"]) == 0) && (!IsAccepted.AsBoolean) && base.InternalPropAllowEdit(prop, allow);
            // The supplier ID is editable only after a type is chosen and while that type itself
            // is editable, so saving a supplier locks both the type and the ID. The base check is
            // not consulted for the ID.
            if (prop == SupplierID)
                return (!SupplierType.IsNull) && SupplierType.AllowEdit;
            if (prop == ConsumerID)
                return (!ConsumerType.IsNull) && ConsumerType.AllowEdit;
            return base.InternalPropAllowEdit(prop, allow);
        }

        /// <summary>
        /// Возвращает Тип объекта информационного пространства
        /// </summary>
        protected internal override SystemObjectTypes InternalPropObjectType(Property prop, SystemObjectTypes defaultObjectType)
        {
            SystemObjectTypes objectType;
            // Identity comparison picks out this document's own lookup properties; for them the
            // object type comes from the party type code, e.g. ConsumerType "U" gives Divisions.
            // Any other code, or any other property, falls through to the base result.
            if (ReferenceEquals(prop, ConsumerID) && TryGetSystemObjectType(ConsumerType.FieldValue, out objectType))
                return objectType;
            if (ReferenceEquals(prop, SupplierID) && TryGetSystemObjectType(SupplierType.FieldValue, out objectType))
                return objectType;
            return base.InternalPropObjectType(prop, defaultObjectType);
        }

        /// <summary>
        /// Maps a type code to an object type; the match is case-sensitive, and null or any
        /// unlisted code yields Unknown and false.
        /// </summary>
        static bool TryGetSystemObjectType(string fieldValue, out SystemObjectTypes objectType)
        {
            switch (fieldValue)
            {
                case "S":
                    objectType = SystemObjectTypes.Employees;
                    return true;
                case "U":
                    objectType = SystemObjectTypes.Divisions;
                    return true;
                default:
                    objectType = SystemObjectTypes.Unknown;
                    return false;
            }
        }

        /// <summary>
        /// Parallel to TryGetSystemObjectType, but yields the list class to instantiate; the two
        /// switches must list the same codes, or the object type and the lookup list would
        /// disagree.
        /// </summary>
        private static bool TryGetBizObjectListType(string fieldValue, out Type bizObjectListType)
        {
            switch (fieldValue)
            {
                case "S":
                    bizObjectListType = typeof(Employees);
                    return true;
                case "U":
                    bizObjectListType = typeof(Divisions);
                    return true;
                default:
                    bizObjectListType = null;
                    return false;
            }
        }

        #endregion

        #region Получение свойств

        /// <summary>
        /// Идентификатор
        /// </summary>
        [PropertyRole(PropertyRole.ID)]
        [ObjectType(SystemObjectTypes.AccountingDocuments)]
        [IsKeyProperty]
        [Caption("Fenvolin_IDSTRING")]
        [FieldName("ID")]
        [IsRequired]
        [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        public override IdFieldProperty ID => base.ID;

        /// <summary>
        /// Комментарий
        /// </summary>
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [PropertyRole(PropertyRole.Caption)]
        [FieldName("Comment")]
        [Caption("Fenvolin_Comment")]
        [Description("Fenvolin_AccountingDocuments_AccountingDocumentCommentDescription")]
        public StringFieldProperty Comment => propComment;

        /// <summary>
        /// Номер
        /// </summary>
        [PropertyRole(PropertyRole.Notation)]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [FieldName("Number")]
        [Caption("Fenvolin_Number")]
        [Description("Fenvolin_AccountingDocuments_AccountingDocumentNumberDescription")]
        public StringFieldProperty Number => propNumber;

        /// <summary>
        /// Дата
        /// </summary>
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [FieldName("Date")]
        [Caption("Fenvolin_Date")]
        [Description("Fenvolin_AccountingDocuments_AccountingDocumentDateDescription")]
        public DateFieldProperty Date => propDate;

        /// <summary>
        /// Признак акцепта документа
        /// </summary>
        [DefaultValue(false)]
        [Caption("Fenvolin_AccountingDocuments_Accept")]
        [FieldName("IsAccepted")]
        [Description("Fenvolin_AccountingDocuments_AccountingDocumentIsAcceptDescription")]
        public BoolFieldProperty IsAccepted => propIsAccepted;

        /// <summary>
        /// Идентификатор типа связи
        /// </summary>
        [FieldName("LinkTypeID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [IsRequired]
        [Caption("Fenvolin_LinkTypes_ObjectTypeIdentifier")]
        [Description("Fenvolin_LinkedObjects_LinkTypeIdentifierDescription")]
        public LinkTypeLookupProperty LinkTypeID => propLinkTypeID;

        /// <summary>
        /// Наименование типа связи
        /// </summary>
        [FieldName("LinkTypeNotation")]
        [Caption("Fenvolin_LinkedObjects_LinkType")]
        [Description("Fenvolin_LinkedObjects_LinkTypeNameDescription")]
        public StringFieldProperty LinkTypeNotation => propLinkTypeNotation;

        /// <summary>
        /// Тип объекта бухгалтерского учета поставщика
        /// </summary>
        [Caption("Fenvolin_AccountingDocuments_SupplierType")]
        [FieldName("SupplierType")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Description("Fenvolin_AccountingDocuments_SupplierTypeDescription")]
        public ResidenceTypeFieldProperty SupplierType => propSupplierType;

        /// <summary>
        /// Тип объекта бухгалтерского учета получателя
        /// </summary>
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [FieldName("ConsumerType")]
        [Caption("Fenvolin_AccountingDocuments_ConsumerType")]
        [Description("Fenvolin_AccountingDocuments_ConsumerTypeDescription")]
        public ResidenceTypeFieldProperty ConsumerType => propConsumerType;

        /// <summary>
        /// Идентификатор поставщика
        /// </summary>
        [DisplayProperty("SupplierNotation")]
        [FieldMapping("SupplierID", "ID")]
        [FieldMapping("SupplierNotation", "Notation")]
        [FieldMapping("SupplierName", "Name")]
        [FieldName("SupplierID")]
        [RefreshSQL("select Notation, Name from Views.Objects where id = @ID")]
        [ObjectType(SystemObjectTypes.Objects)]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [IsRequired]
        [Caption("Fenvolin_AccountingDocuments_SupplierIdentifier")]
        [Description("Fenvolin_AccountingDocuments_SupplierIdentifierDescription")]
        public LookupFieldProperty SupplierID => propSupplierID;

        /// <summary>
        /// Нотация поставщика
        /// </summary>
        [Caption("Fenvolin_AccountingDocuments_SupplierNotation")]
        [FieldName("SupplierNotation")]
        [Description("Fenvolin_AccountingDocuments_SupplierNotationDescription")]
        public StringFieldProperty SupplierNotation => propSupplierNotation;

        /// <summary>
        /// Наименование поставщика
        /// </summary>
        [Caption("Fenvolin_AccountingDocuments_SupplierName")]
        [FieldName("SupplierName")]
        [Description("Fenvolin_AccountingDocuments_SupplierNameDescription")]
        public StringFieldProperty SupplierName => propSupplierName;

        /// <summary>
        /// Идентификатор получателя
        /// </summary>
        [DisplayProperty("ConsumerNotation")]
        [FieldMapping("ConsumerNotation", "Notation")]
        [FieldMapping("ConsumerID", "ID")]
        [FieldMapping("ConsumerName", "Name")]
        [ObjectType(SystemObjectTypes.Objects)]
        [RefreshSQL("select Notation, Name from Views.Objects where id = @ID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Description("Fenvolin_AccountingDocuments_ConsumerIdentifierDescription")]
        [Caption("Fenvolin_AccountingDocuments_ConsumerIdentifier")]
        [FieldName("ConsumerID")]
        [IsRequired]
        public LookupFieldProperty ConsumerID => propConsumerID;

        /// <summary>
        /// Нотация получателя
        /// </summary>
        [Caption("Fenvolin_AccountingDocuments_ConsumerNotation")]
        [Description("Fenvolin_AccountingDocuments_ConsumerNotationDescription")]
        [FieldName("ConsumerNotation")]
        public StringFieldProperty ConsumerNotation => propConsumerNotation;

        /// <summary>
        /// Наименование получателя
        /// </summary>
        [Caption("Fenvolin_AccountingDocuments_ConsumerName")]
        [FieldName("ConsumerName")]
        [Description("Fenvolin_AccountingDocuments_ConsumerNameDescription")]
        public StringFieldProperty ConsumerName => propConsumerName;

        /// <summary>
        /// Сумма в валюте поставщика
        /// </summary>
        [Caption("Fenvolin_AccountingDocuments_SupplierSum")]
        [FieldName("SupplierSum")]
        [Description("Fenvolin_AccountingDocuments_SupplierDocumentSumDescription")]
        public CurrencyFieldProperty SupplierSum => propSupplierSum;

        /// <summary>
        /// Сумма в валюте получателя
        /// </summary>
        [Caption("Fenvolin_BaseAccountingDocuments_ConsumerSum")]
        [FieldName("ConsumerSum")]
        [Description("Fenvolin_BaseAccountingDocuments_ConsumerDocumentSum")]
        public CurrencyFieldProperty ConsumerSum => propConsumerSum;

        #endregion

        #region Обработчики событий ConsumerID, SupplierID, ConsumerType, SupplierType

        /// <summary>
        /// Acts only when the lookup asks for its list and the consumer type maps to a known class;
        /// otherwise e.BizObjectList is left as it was. The new list is created by type, then given
        /// the application and this document as creation parameters before being handed back.
        /// </summary>
        private void ConsumerID_EventHandler(object sender, PropertyEventArgs e)
        {
            if (e.EventType != PropertyEventType.CreatingBizObjectList || !TryGetBizObjectListType(ConsumerType.FieldValue, out var type))
                return;
            var consumers = (BizObjectList)FastActivator.CreateInstance(type);
            consumers.SetCreateParams(Application, this);
            e.BizObjectList = consumers;
        }

        /// <summary>
        /// Mirror of the consumer handler, driven by SupplierType.
        /// </summary>
        private void SupplierID_EventHandler(object sender, PropertyEventArgs e)
        {
            if (e.EventType != PropertyEventType.CreatingBizObjectList || !TryGetBizObjectListType(SupplierType.FieldValue, out var type))
                return;
            var suppliers = (BizObjectList)FastActivator.CreateInstance(type);
            suppliers.SetCreateParams(Application, this);
            e.BizObjectList = suppliers;
        }

        /// <summary>
        /// Reacts only after a value change. If the previous value was empty (first selection) or
        /// equals the current one, the chosen consumer is kept. Switching from "S" to "U" instead
        /// nulls ConsumerID, so an employee ID cannot remain under a division type.
        /// </summary>
        private void ConsumerType_EventHandler(object sender, PropertyEventArgs e)
        {
            if (e.EventType != PropertyEventType.Changed)
                return;
            if (Converter.IsNullOrEmpty(e.PrevValue) || (e.PrevValue.ToString() == ConsumerType.AsString))
                return;
            // The cached list is cleared too, because it was built for the old type; the next
            // lookup then raises CreatingBizObjectList and gets a list for the new type.
            ConsumerID.DirectSetNull();
            ConsumerID.ClearBizObjectList();
        }

        private void SupplierType_EventHandler(object sender, PropertyEventArgs e)
        {
            if (e.EventType != PropertyEventType.Changed)
                return;
            // Same reset rule as for the consumer type, applied to the supplier.
            if (Converter.IsNullOrEmpty(e.PrevValue) || (e.PrevValue.ToString() == SupplierType.AsString))
                return;
            SupplierID.DirectSetNull();
            SupplierID.ClearBizObjectList();
        }

        #endregion

        #region Методы

        /// <summary>
        /// Акцепт документа
        /// </summary>
        public void AcceptDocument()
        {
            // Passes the document's ID and a true flag to the procedure. This method does not
            // change the local IsAccepted property, so edit locking follows whatever that property
            // holds afterwards.
            Application.ProcExec("AccountingDocuments_Accept", true, "@ID", ID.AsLongInt, "@IsAccepted", true);
        }

        /// <summary>
        /// Отмена акцепта документа
        /// </summary>
        public void UnAcceptDocument()
        {
            // Uses the same procedure as AcceptDocument with the flag set to false, so one
            // database routine handles both directions.
            Application.ProcExec("AccountingDocuments_Accept", true, "@ID", ID.AsLongInt, "@IsAccepted", false);
        }

        #endregion
    }
}
