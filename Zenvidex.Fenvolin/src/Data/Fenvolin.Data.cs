/*
 * Maps component collections and their ordered component lists onto SQL rows, supplies a fixed
 * key-range allocation policy, and defines two background maintenance tasks. ArrangedComponents
 * holds the INSERT, UPDATE and DELETE statements for vg_ComponentCollections.
 * BaseComponentCollection exposes each column as a property object it builds once in its
 * constructor and owns for its whole life. It also fills creator details on new items, keeps ID
 * read-only, and after a delete reloads the owning list unless the owner is in a bulk update. Both
 * tasks read the distinct table names from vgsyMetaTables and run one stored procedure per name,
 * binding that name as @QTableName.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// <summary xml:lang="ru">
    /// Неиндексированный многоразовый объект с произвольным доступом. 
    ///
    /// </summary>
    /// <summary xml:lang="en">
    /// Unindexed reusable object with random access.</summary>
    [ComVisible(false)]
    [Caption("Fenvolin_Components")]
    [ObjectType(SystemObjectTypes.Components)]
    [DataSource(QB.Views.ArrangedComponents)]
    public sealed class ArrangedComponents : NamedMultiArrangedObjects<ArrangedComponent>,
        IComponents
    {
        /// <summary>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Created()
        {
            // The base runs first, and the three statements are assigned afterwards, so these
            // assignments replace anything the base sets for the same properties.
            base.Created();
            
            // Parameters @ID, @SortOrder, @Number, @CreatorID and @CreateDate match FieldName
            // attributes declared on BaseComponentCollection, and all seven listed columns are
            // written on insert.
            InsertSQL = @"INSERT INTO vg_ComponentCollections(ID, TypeID, SortOrder, Number, CreatorID, CreateDate, Name)
                VALUES(@ID, @TypeID, @SortOrder, @Number, @CreatorID, @CreateDate, @Name)";
            
            // Rows are located by ID alone; ID and TypeID are never rewritten here, so once
            // inserted they keep their values unless changed elsewhere.
            UpdateSQL = @"UPDATE vg_ComponentCollections SET SortOrder = @SortOrder, Number = @Number, CreatorID = @CreatorID,
                CreateDate = @CreateDate, Name = @Name WHERE ID = @ID";
            
            // The delete is keyed only on ID; the extra owner refresh in
            // BaseComponentCollection.DeleteInternal happens outside this statement.
            DeleteSQL = @"DELETE FROM vg_ComponentCollections WHERE ID = @ID";
        }

        /// <exclude/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArrangedComponents(): base()
        {
        }
    }

    /// <summary>
    /// <summary xml:lang="ru">
    /// Неиндексированный объект со случайным доступом. Коллекция. 
    /// </summary>
    /// <summary xml:lang="en">
    /// Random access non-indexed object. Collection.
    /// </summary>
    [ObjectType(SystemObjectTypes.ComponentCollections)]
    [ComVisible(false)]
    [Caption("Fenvolin_ComponentCollections_Collection")]
    public abstract class BaseComponentCollection : NamedMultiArrangedObject,
        IComponentCollection
    {
        /// <summary>
        /// Each readonly field below backs exactly one public property getter and is created once
        /// in the constructor with this object as its owner, so the getters never return null and
        /// always hand out the same instance.
        /// </summary>
        private readonly NomenclatureLookupProperty _nomenclatureID;
        private readonly StringFieldProperty _nomenclatureNotation;
        private readonly StringFieldProperty _nomenclatureName;
        private readonly StatusLookupProperty _statusID;
        private readonly StringFieldProperty _statusNotation;
        private readonly StringFieldProperty _statusName;
        private readonly StringFieldProperty _statusUID;
        private readonly LinkTypeLookupProperty _linkTypeID;
        private readonly StringFieldProperty _linkTypeNotation;
        private readonly StringFieldProperty _linkTypeComment;
        private readonly StringFieldProperty _linkTypeUID;
        private readonly EmployeeLookupProperty _lockerID;
        private readonly StringFieldProperty _lockerRegCode;
        private readonly StringFieldProperty _lockerName;
        /// <summary>
        /// _lockDate backs LockDate and is a DateFieldProperty, while _createDate backing CreateDate is a
        /// DateTimeFieldProperty, so the two timestamps use different property types.
        /// </summary>
        private readonly DateFieldProperty _lockDate;
        /// <summary>
        /// _sortOrder is returned by SortOrder and _number by Number; keep that pairing in mind because the
        /// constructor creates them in the opposite order.
        /// </summary>
        private readonly IntFieldProperty _sortOrder;
        private readonly IntFieldProperty _number;
        private readonly StringFieldProperty _comment;
        private readonly EmployeeLookupProperty _creatorID;
        private readonly StringFieldProperty _creatorRegCode;
        private readonly StringFieldProperty _creatorName;
        private readonly DateTimeFieldProperty _createDate;
        /// <summary>
        /// _components backs the Components list property rather than a column value.
        /// </summary>
        private readonly BizObjectListProperty _components;

        /// <exclude/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseComponentCollection()
        {
            // Every property object receives this as its owner, so the field objects are tied to
            // this instance and cannot be shared with another collection object.
            this._nomenclatureID = new NomenclatureLookupProperty(this);
            this._nomenclatureNotation = new StringFieldProperty(this);
            this._nomenclatureName = new StringFieldProperty(this);
            this._statusID = new StatusLookupProperty(this);
            this._statusNotation = new StringFieldProperty(this);
            this._statusName = new StringFieldProperty(this);
            this._statusUID = new StringFieldProperty(this);
            this._linkTypeID = new LinkTypeLookupProperty(this);
            this._linkTypeNotation = new StringFieldProperty(this);
            this._linkTypeComment = new StringFieldProperty(this);
            this._linkTypeUID = new StringFieldProperty(this);
            this._lockerID = new EmployeeLookupProperty(this);
            this._lockerRegCode = new StringFieldProperty(this);
            this._lockerName = new StringFieldProperty(this);
            this._lockDate = new DateFieldProperty(this);
            // _number, the Number property, is created before _sortOrder, the SortOrder property, which is
            // the reverse of their declaration order; reordering these lines changes the order in
            // which the property objects are built against this owner.
            this._number = new IntFieldProperty(this);
            this._sortOrder = new IntFieldProperty(this);
            this._comment = new StringFieldProperty(this);
            this._creatorID = new EmployeeLookupProperty(this);
            this._creatorRegCode = new StringFieldProperty(this);
            this._creatorName = new StringFieldProperty(this);
            this._createDate = new DateTimeFieldProperty(this);
            // The list property is created like the field properties, so Components is available
            // as soon as construction ends, before any data is loaded.
            this._components = new BizObjectListProperty(this);
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Код коллекции. 
        /// Может иметь значения из множеств «Уникальный код коллекции», «Номер коллекции» (совместно с кодом номенклатурной 
        /// позиции) или «Глобальный ID». 
        /// </summary>
        /// <summary xml:lang="en">
        /// Collection code. 
        /// Can have values from the sets «Unique collection code», «Collection number» (together with 
        /// the code of the nomenclature item) or «Global ID». 
        /// </summary>
        [Caption("Fenvolin_IDSTRING")]
        [Generator("object_gen")]
        [FieldName("ID")]
        [PropertyRole(PropertyRole.ID)]
        [ObjectType(SystemObjectTypes.ComponentCollections)]
        [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        [IsKeyProperty]
        [IsRequired]
        public override IdFieldProperty ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get 
            {
                // The override only adds attributes (key, required, generator, object type); the
                // value still lives in the base property, so reads and writes through either
                // reference reach the same object.
                return base.ID; 
            }
        }
       
        /// <summary>
        /// <summary xml:lang="ru">
        /// Код сопутствующей номенклатурной позиции. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Code of the associated nomenclature item. 
        /// </summary>
        [Caption("Fenvolin_OwnerID")]
        [FieldName("NomenclatureID")]
        [PropertyRole(PropertyRole.OwnerID)]
        [IsKeyProperty]
        [IsRequired]
        [Description("Fenvolin_ComponentCollections_ObjectIdDescription")]
        public virtual NomenclatureLookupProperty NomenclatureID
        {
            // Being virtual, this is the only property here a subclass can replace; it carries
            // both the key and owner-ID roles, so a replacement should keep returning a stable
            // instance.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._nomenclatureID; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Обозначение сопутствующей номенклатурной позиции. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Notation of the associated nomenclature item. 
        /// </summary>
        [Caption("Nomenclature Item Notation")]
        [FieldName("NomenclatureNotation")]
        [Description("Nomenclature Item Notation")]
        public StringFieldProperty NomenclatureNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._nomenclatureNotation; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Наименование сопутствующей номенклатурной позиции. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Name of the associated nomenclature item. 
        /// </summary>
        [FieldName("NomenclatureName")]
        [Caption("Nomenclature Item Name")]
        [Description("Nomenclature Item Name")]
        public StringFieldProperty NomenclatureName
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._nomenclatureName; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Код состояния. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Status code. 
        /// </summary>
        [FieldName("StatusID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_ComponentCollections_StateID")]
        [IsRequired]
        [Description("Fenvolin_ComponentCollections_StateIdDescription")]
        public StatusLookupProperty StatusID
        {
            // StatusID is required and is editable on insert and edit, while StatusNotation,
            // StatusName and StatusUID below carry no access attribute or required marker.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._statusID; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Буквенное обозначение состояния. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Alpha notation of status. 
        /// </summary>
        [FieldName("StatusNotation")]
        [Caption("Fenvolin_ComponentCollections_StateNotation")]
        [Description("Fenvolin_ComponentCollections_StateNotationDescription")]
        public StringFieldProperty StatusNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._statusNotation; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Наименование состояния. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Name of status. 
        /// </summary>
        [Caption("Fenvolin_ComponentCollections_WorkflowState")]
        [FieldName("StatusName")]
        [Description("Fenvolin_ComponentCollections_StateNameDescription")]
        public StringFieldProperty StatusName
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._statusName; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Уникальный идентификатор статуса. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Unique identifier of the status. 
        /// </summary>
        [FieldName("StatusUID")]
        [Caption("Fenvolin_FenvolinStrings_StatusUniqueIdentifier")]
        [Description("Fenvolin_FenvolinStrings_StatusUniqueIdentifier")]
        public StringFieldProperty StatusUID
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._statusUID; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Код типа связи. Может иметь значения из следующего множества: «Уникальный код типа связи», «Глобальный ID». 
        /// </summary>
        /// <summary xml:lang="en">
        /// Code of the link type. Can have values from the following set: «Unique code of the link type», «Global ID». 
        /// </summary>
        [FieldName("LinkTypeID")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_ComponentCollections_LinkTypeID")]
        [Description("Fenvolin_LinkedObjects_LinkTypeIdentifierDescription")]
        public LinkTypeLookupProperty LinkTypeID
        {
            // Unlike the status group, the link type code and its notation, comment and UID are
            // all marked IsRequired, so all four must hold values.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._linkTypeID; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Буквенное обозначение типа связи. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Alpha notation of the link type. 
        /// </summary>
        [FieldName("LinkTypeNotation")]
        [Caption("Fenvolin_ComponentCollections_LinkType")]
        [IsRequired]
        [Description("Fenvolin_Components_LinkTypeNotationDescription")]
        public StringFieldProperty LinkTypeNotation
        {
            // LinkTypeNotation is required even though it has no PropertyAccess attribute of its
            // own.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._linkTypeNotation; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Наименование типа связи. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Name of the link type. 
        /// </summary>
        [FieldName("LinkTypeComment")]
        [Caption("Fenvolin_ComponentCollections_LinkTypeName")]
        [IsRequired]
        [Description("Fenvolin_Components_LinkTypeNameDescription")]
        public StringFieldProperty LinkTypeComment
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._linkTypeComment; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Уникальный глобальный идентификатор (GUID). 
        /// </summary>
        /// <summary xml:lang="en">
        /// Unique global identifier (GUID). 
        /// </summary>
        [FieldName("LinkTypeUID")]
        [IsRequired]
        [Caption("Fenvolin_GUID")]
        [Description("Fenvolin_GUID")]
        public StringFieldProperty LinkTypeUID
        {
            // LinkTypeUID is required like the other link type fields and is held in a
            // StringFieldProperty, not a GUID-typed property.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._linkTypeUID; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Код сотрудника. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Code of employee. 
        /// </summary>
        [FieldName("LockerID")]
        [Prefix("Locker")]
        [Caption("Fenvolin_ComponentCollections_LockerId")]
        [Description("Fenvolin_ComponentCollections_LockerIdDescription")]
        public EmployeeLookupProperty LockerID
        {
            // The Prefix value "Locker" matches the leading part of the LockerRegCode and
            // LockerName field names declared next to it.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._lockerID; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Буквенно-цифровой регистрационный код сотрудника. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Alphanumeric registration code of the employee. 
        /// </summary>
        [FieldName("LockerRegCode")]
        [Caption("Fenvolin_ComponentCollections_LockerRegCode")]
        [Description("Fenvolin_ComponentCollections_LockerRegCodeDescription")]
        public StringFieldProperty LockerRegCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._lockerRegCode; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Наименование сотрудника. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Name of employee. 
        /// </summary>
        [FieldName("LockerName")]
        [Caption("Fenvolin_ComponentCollections_Locker")]
        [Description("Fenvolin_ComponentCollections_LockerNameDescription")]
        public StringFieldProperty LockerName
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._lockerName; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Дата/время блокирования. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Date/time of locking. 
        /// </summary>
        [FieldName("LockDate")]
        [Caption("Fenvolin_ComponentCollections_LockDate")]
        [Description("Fenvolin_ComponentCollections_LockDateDescription")]
        public DateFieldProperty LockDate
        {
            // LockDate is a date property, not a date-time one, unlike CreateDate.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._lockDate; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Числовой код порядкового номера (для объектов, которые не имеют уникального номера).
        /// Для корректной работы с операциями обмена (Qsynchronizer) обязательно заполнять
        /// также и поле с кодом родительского объекта.
        /// </summary>
        /// <summary xml:lang="en">
        /// Numeric serial number code (for objects that do not have unique number).
        /// For working correctly with changing operations (Qsynchronizer) please fill
        /// as well the field with code of the parent object.
        /// </summary>
        [FieldName("SortOrder")]
        [PropertyRole(PropertyRole.OrderNumber)]
        [Caption("Fenvolin_SortOrder")]
        [Description("Fenvolin_SortOrder")]
        public IntFieldProperty SortOrder
        {
            // SortOrder is the one property given PropertyRole.OrderNumber; Number has no role
            // attribute, although both are integer properties and both appear in the insert and
            // update statements.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._sortOrder; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Числовой код порядкового номера строки (для объектов, которые не имеют своих номеров).
        /// Для корректной работы с операциями обмена (Qsynchronizer) обязательно заполнять
        /// также и поле с кодом родительского объекта.
        /// </summary>
        /// <summary xml:lang="en">
        /// Numeric code of the line serial number (for objects that do not have their own unique number).
        /// For working correctly with the changing operations (Qsynchronizer) please fill as well the field 
        /// with the code of the parent object.
        /// </summary>
        [FieldName("Number")]
        [Caption("Fenvolin_Number")]
        [Description("Fenvolin_Number")]
        public IntFieldProperty Number
        {
            // Number returns _number, not _sortOrder; the two integer fields are easy to swap by mistake.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._number; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Комментарий. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Comment. 
        /// </summary>
        [FieldName("Comment")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_Comment")]
        [Description("Fenvolin_ComponentCollections_CommentDescription")]
        public StringFieldProperty Comment
        {
            // Comment is editable on insert and edit but is not part of the insert or update
            // statements in ArrangedComponents.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._comment; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Код сотрудника - создателя строки. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Code of the employee, who created the line. 
        /// </summary>
        [FieldName("CreatorID")]
        [Prefix("Creator")]
        [Caption("Fenvolin_ComponentCollections_CreatorId")]
        [Description("Fenvolin_ComponentCollections_CreatorIdDescription")]
        public EmployeeLookupProperty CreatorID
        {
            // CreatorID uses the "Creator" prefix matching CreatorRegCode and CreatorName, and
            // InitializeInternal fills it for new items only.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._creatorID; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Буквенно-цифровой регистрационный код сотрудника - создателя строки. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Alphanumeric registration code of the employee, who created the line. 
        /// </summary>
        [FieldName("CreatorRegCode")]
        [Caption("Fenvolin_ComponentCollections_CreatorRegCode")]
        [Description("Fenvolin_ComponentCollections_CreatorRegistrationCodeDescription")]
        public StringFieldProperty CreatorRegCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._creatorRegCode; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Наименование сотрудника - создателя строки. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Name of the employee, who created the line. 
        /// </summary>
        [FieldName("CreatorName")]
        [Caption("Fenvolin_ComponentCollections_Creator")]
        [Description("Fenvolin_ComponentCollections_CreatorNameDescription")]
        public StringFieldProperty CreatorName
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._creatorName; }
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Дата/время создания строки. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Date and time of the line creation. 
        /// </summary>
        [FieldName("CreateDate")]
        [Caption("Fenvolin_ComponentCollections_CreateDate")]
        [Description("Fenvolin_ComponentCollections_CreateDateDescription")]
        public DateTimeFieldProperty CreateDate
        {
            // CreateDate is filled with local time in InitializeInternal and is written by both
            // the insert and the update statements.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._createDate; }
        }

        /// <exclude/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            // The comparison is by reference against the ID property object, so ID is never
            // editable whatever allow says; every other property, base ones included, goes to the
            // base with allow passed through unchanged.
            if (prop == this.ID)
                return false;
            return base.InternalPropAllowEdit(prop, allow);
        }	

        /// <exclude/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DeleteInternal()
        {
            // обработаем отдельно: удаляемый объект -- не последний, объект-владелец существует 
            // и не находится в состоянии массового обновления
            IMultiArrangedObjectsInternals owner = Owner as IMultiArrangedObjectsInternals;
            // Computed before the base delete so the decision uses the state before removal.
            // Examples: deleting the last item gives false; an owner whose DoNotRefresh is true
            // gives false; an owner that does not implement the interface makes the cast null and
            // gives false.
            bool refresh = !IsLastItem && owner != null && !owner.DoNotRefresh;
            // The owner reference is kept in a local before deletion so the later Refresh call
            // does not depend on what Owner returns once the item is removed.
            BizObjectList ownerList = Owner;
            
            // The base delete runs before any refresh, so the reloaded data no longer contains
            // this item.
            base.DeleteInternal();
            // No reload happens when refresh is false; for example, a bulk operation that sets
            // DoNotRefresh on the owner avoids one reload per deleted item.
            if (refresh)
            {
                // перезагрузим данные владельца
                ownerList.Refresh();
            }
        }


        /// <summary>
        /// <summary xml:lang="ru">
        /// Составляющие коллекции.
        /// </summary>
        /// <summary xml:lang="en">
        /// Components of the collection.
        /// </summary>
        [ParamMapping("ID", "CollectionID")]
        [Caption("Fenvolin_Components")]
        [Description("Fenvolin_Components")]
        [BizObjectListType(typeof(Components))]
        public BizObjectListProperty Components
        {
            // ParamMapping passes this object's ID as the CollectionID parameter of the Components
            // list, so the list holds only components of this collection.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._components; }
        }

        /// <exclude/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void InitializeInternal()
        {
            // The base initializes first, and only new items get creator and date defaults, so
            // rows loaded from storage keep their stored CreatorID and CreateDate.
            base.InitializeInternal();
            if (this.IsNewItem)
            {
                // The current application user becomes the creator, set through AsLongInt, so the
                // user id is handled as a long integer.
                this.CreatorID.AsLongInt = this.Application.CurrentUserId;
                // DateTime.Now is local server time, not UTC, so values depend on the time zone of
                // the machine running this code.
                this.CreateDate.AsDateTime = DateTime.Now;
            }
        }
    }

    /// <summary>
    /// <summary xml:lang="ru">
    /// Встроенная политика инкременирования новых ключей. 
    /// </summary>
    /// <summary xml:lang="en">
    /// Built-in key incrementing policy. 
    /// </summary>
    public sealed class DefaultNewIdGenerationStrategy : INewIdGenerationStrategy {

        /// <summary>
        /// _nextRangeCount is the size returned for every range requested after the first; Create
        /// ensures it is at least 1.
        /// </summary>
        private readonly int _nextRangeCount;
        /// <summary>
        /// _initialRangeCount holds the size of the first range and is exposed through InitialRangeCount; Create
        /// ensures it is at least 1.
        /// </summary>
        private readonly int _initialRangeCount;

        /// <exclude/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DefaultNewIdGenerationStrategy(int initialRangeCount, int nextRangeCount)
        {
            // The constructor is private, so Create, with its range checks, is the only way to
            // build an instance.
            _nextRangeCount = nextRangeCount;
            this._initialRangeCount = initialRangeCount;
        }
        
        /// <exclude/>
        public int InitialRangeCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this._initialRangeCount; }
        }

        /// <exclude/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetNewRangeCount()
        {
            // The same value is returned on every call; the policy keeps no state between
            // requests.
            return _nextRangeCount;
        }

        /// <exclude/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static INewIdGenerationStrategy Create(int initialRangeCount, int nextRangeCount)
        {
            // Both counts must be at least 1. For example, Create(100, 0) passes the first check
            // and throws on the second, and Create(0, 5) throws on the first.
            if (initialRangeCount < 1)
                throw new ArgumentOutOfRangeException("В первом запросе ключей нужно получить один или больше ключей");
            if (nextRangeCount < 1)
                throw new ArgumentOutOfRangeException("В следующих запросах ключей нужно получить один или больше ключей"); 
            // Both values are stored as given once the checks pass; there is no upper bound, so a
            // count up to int.MaxValue is accepted.
            return new DefaultNewIdGenerationStrategy(initialRangeCount, nextRangeCount);
        }
    }

    /// <summary>
    /// A background task that rebuilds indexes table by table; the task supplies the Id and a
    /// worker, and the worker supplies the SQL and the per-item binding.
    /// </summary>
    internal sealed class RebuildIndexesTask : BackgroundTask
    {
        /// <exclude/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RebuildIndexesTask(Application app): base(app)
        {
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Идентификатор задания. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Task ID.
        /// </summary>
        public override string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get 
            {
                // The Id is a fixed string, so every instance of this task reports the same
                // identifier.
                return "Fenvolin.RebuildIndexes";
            }
        }

        /// <exclude/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override IBackgroundTaskWorker CreateWorker(Application app)
        {
            // A new worker is built for each call and given this task and the application.
            return new RebuildIndexesTaskWorker(app, this);
        }

        /// <exclude/>
        private sealed class RebuildIndexesTaskWorker : DatabaseBackgroundTaskWorker<string>
        {
            /// <exclude/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public RebuildIndexesTaskWorker(Application app, BackgroundTask task) : base(app, task)
            {
            }

            /// <exclude/>
            public override string GetItemsSql
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get 
                {
                    // DISTINCT yields one item per table name, so a name listed several times in
                    // vgsyMetaTables is processed once.
                    return "SELECT DISTINCT QTableName FROM vgsyMetaTables";
                }
            }

            /// <exclude/>
            public override string ProcessItemSql
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { 
                    // The procedure receives the table name through @QTableName and a fixed second
                    // argument of 70 for every table.
                    return "rebuild_indexes @QTableName, 70"; 
                }
            }

            /// <exclude/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string CreateItem(DataRow row)
            {
                // Convert.ToString turns a DBNull value into an empty string rather than null, so
                // a missing name still produces an item.
                return Convert.ToString(row["QTableName"]);
            }

            /// <exclude/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void PrepareItem(string item, SqlParameterCollection parameters)
            {
                // The parameter name must match @QTableName in ProcessItemSql; AddWithValue infers
                // the SQL type from the string value.
                parameters.AddWithValue("@QTableName", item);
            }
        }
    }

    /// <summary>
    /// A background task that refreshes statistics for each table, following the same structure as
    /// RebuildIndexesTask with a different Id and procedure.
    /// </summary>
    internal sealed class UpdateStatisticsTask : BackgroundTask
    {
        /// <exclude/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateStatisticsTask(Application app) : base(app)
        {
        }

        /// <summary>
        /// <summary xml:lang="ru">
        /// Идентификатор задания. 
        /// </summary>
        /// <summary xml:lang="en">
        /// Task ID.
        /// </summary>
        public override string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                // The Id is fixed and differs from the rebuild task's, so the two tasks can be
                // told apart.
                return "Fenvolin.UpdateStatistics";
            }
        }

        /// <exclude/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override IBackgroundTaskWorker CreateWorker(Application app)
        {
            // Each call builds a new worker bound to this task, as in the rebuild task.
            return new UpdateStatisticsTaskWorker(app, this);
        }

        /// <exclude/>
        private sealed class UpdateStatisticsTaskWorker : DatabaseBackgroundTaskWorker<string>
        {
            /// <exclude/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public UpdateStatisticsTaskWorker(Application app, BackgroundTask task) : base(app, task)
            {
            }

            /// <exclude/>
            public override string GetItemsSql
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The item query is the same as the rebuild task's, so both tasks cover the
                    // same set of distinct table names.
                    return "SELECT DISTINCT QTableName FROM vgsyMetaTables";
                }
            }

            /// <exclude/>
            public override string ProcessItemSql
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The procedure gets the table name and the same fixed 70 that the rebuild
                    // task passes.
                    return "update_table_statistics @QTableName, 70";
                }
            }

            /// <exclude/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string CreateItem(DataRow row)
            {
                // Items are table names read from the QTableName column, and DBNull becomes an
                // empty string as in the rebuild worker.
                return Convert.ToString(row["QTableName"]);
            }

            /// <exclude/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void PrepareItem(string item, SqlParameterCollection parameters)
            {
                // The bound name must stay @QTableName to match ProcessItemSql; each item is bound
                // as a single string parameter.
                parameters.AddWithValue("@QTableName", item);
            }
        }
    }
}
