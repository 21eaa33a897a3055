/*
 * Represents one collection row that links a component to a line of a calculated document's
 * specification. It is keyed by two lookups: the document (ClDocID) and the specification line
 * within it (ClSpecificationID). The constructor creates every field property with the item as
 * owner and subscribes handlers to both lookups. Editing the line is refused while the document is
 * null. For a new item, changing the document clears the line and its cached choice list. When a
 * choice list for the line is requested, it is built from the document ID held at that moment, so
 * the line's choices always follow the current document.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{

	/// <summary>
	/// Элемент связанного объекта расчетных документов, входящих в состав спецификации.
	/// </summary>
	[Caption("Vogbit_CalcDocsSpecForLinkedComponentCollection_LinkedItemOfCalculatedDocumentSpecification")]
	[ComVisible(false)]
	public sealed class LinkedItemOfCalculatedDocumentSpecificationForComponentCollection : InventoryObjectLinkedToComponentCollectionBase, ILinkedItemOfCalculatedDocumentSpecificationForComponentCollection
	{
		
		/// <summary>
		/// Every field is readonly and is created once in the constructor, so each getter returns
		/// the same instance for the item's whole lifetime. The handlers and InternalPropAllowEdit
		/// depend on this, because they compare against and act on these exact instances.
		/// </summary>
		readonly LookupFieldProperty						_clDocId;
		readonly StringFieldProperty						_number;
		readonly CurrencyFieldProperty						_documentSum;
		readonly StringFieldProperty						_documentLinkTypeNotation;
		readonly StringFieldProperty						_counteragentNotation;
		readonly StringFieldProperty						_counteragentName;
		readonly DateFieldProperty 							_date;
		readonly BoolFieldProperty							_isAccepted;
		readonly StringFieldProperty						_comment;
		readonly LookupFieldProperty						_clSpecificationId;
		readonly IntFieldProperty							_sortOrder;
		readonly NomenclatureLookupProperty					_nomenclatureId;
		readonly FloatFieldProperty							_quantity;
		readonly MeasureLookupProperty						_measureId;
		readonly CurrencyFieldProperty						_cost;
		readonly CurrencyFieldProperty						_sum;
		readonly StringFieldProperty						_notation;
		readonly StringFieldProperty						_name;
		readonly StringFieldProperty						_measureNotation;
		readonly StringFieldProperty						_notes;
		readonly StringFieldProperty						_pictureKey;
		readonly StringFieldProperty						_iconKey;
		readonly StringFieldProperty						_itemProperty;
		readonly StringFieldProperty						_specChangeType;
		readonly StringFieldProperty						_specDiscAmount;
		readonly StringFieldProperty						_price;
		/// <summary>
		///  Конструктор по умолчанию
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LinkedItemOfCalculatedDocumentSpecificationForComponentCollection(): base()
		{
			// The document lookup is created and its handler attached before any other field
			// exists. The handler only touches _clSpecificationId, and it runs only on Changed
			// events.
			_clDocId = new LookupFieldProperty(this);
			_clDocId.EventHandler += new EventHandler<PropertyEventArgs>(ClDocID_EventHandler);
			_number = new StringFieldProperty(this);
			_documentSum = new CurrencyFieldProperty(this);
			_documentLinkTypeNotation = new StringFieldProperty(this);
			_counteragentNotation = new StringFieldProperty(this);
			_counteragentName = new StringFieldProperty(this);
			_date = new DateFieldProperty(this);
			_isAccepted = new BoolFieldProperty(this);
			_comment = new StringFieldProperty(this);
			_clSpecificationId = new LookupFieldProperty(this);
			// This subscription supplies the line's choice list on demand instead of using a fixed
			// list, which is how the choices stay limited to the chosen document.
			_clSpecificationId.EventHandler += new EventHandler<PropertyEventArgs>(ClDocSpecID_EventHandler);
			_sortOrder = new IntFieldProperty(this);
			_nomenclatureId = new NomenclatureLookupProperty(this);
			_quantity = new FloatFieldProperty(this);
			_measureId = new MeasureLookupProperty(this);
			_cost = new CurrencyFieldProperty(this);
			_sum = new CurrencyFieldProperty(this);
			_notation = new StringFieldProperty(this);
			_name = new StringFieldProperty(this);
			_measureNotation = new StringFieldProperty(this);
			_notes = new StringFieldProperty(this);
			_pictureKey = new StringFieldProperty(this);
			_iconKey = new StringFieldProperty(this);
			_itemProperty = new StringFieldProperty(this);
			_specChangeType = new StringFieldProperty(this);
			_specDiscAmount = new StringFieldProperty(this);
			_price = new StringFieldProperty(this);
		}
		/// <summary>
		///  Идентификатор связанного расчетного документа, входящего в состав спецификации.
		/// </summary>
		[IsKeyProperty]
		[DisplayProperty("Number")]
		[PropertyAccessAttribute(PropertyAccess.Insert)]
		[Caption("Vogbit_CalcDocsForLinkedCollection_LinkedCalculatedDocumentIdentifier")]
		[Description("Vogbit_CalcDocsForLinkedCollection_LinkedCalculatedDocumentIdentifier")]
		[IsRequired]
		[FieldName("ClDocID")]
		[FieldMapping("Number", "Number")]
		[FieldMapping("DocumentSum", "Sum")]
		[FieldMapping("CounteragentName", "CounteragentName")]
		[RefreshSQL("select * from Views.ClDocs where ID = @ID")]
		[FieldMapping("Comment", "Comment")]
		[FieldMapping("IsAccepted", "IsAccepted")]
		[FieldMapping("Date", "Date")]
		[FieldMapping("CounteragentNotation", "CounteragentNotation")]
		[FieldMapping("DocumentLinkTypeNotation", "LinkTypeNotation")]
		[FieldMapping("ClDocID", "ID")]
		[BizObjectListType(typeof(CalculatedDocuments))]
		[ObjectType(SystemObjectTypes.CalculatedDocuments)]
		public LookupFieldProperty ClDocID
		{
			// In the attributes above, the mapping pairs name an item field and then a source
			// column. DocumentSum is taken from column Sum and DocumentLinkTypeNotation from
			// LinkTypeNotation, so those fields do not share their column's name. The refresh
			// query reads Views.ClDocs filtered by ID.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _clDocId;
			}
		}
		
		/// <summary>
		///  Номер связанного расчетного документа, входящего в состав спецификации.
		/// </summary>
		[Caption("Vogbit_Number")]
		[Description("Vogbit_CalculatedDocuments_CalculatedDocumentNumberDescription")]
		[FieldName("Number")]
		public StringFieldProperty Number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _number;
			}
		}
		
		/// <summary>
		///  Вид связи с расчетным документом
		/// </summary>
		[Description("Vogbit_CalcDocsSpecForLinkedComponentCollection_DocumentLinkType")]
		[FieldName("DocumentLinkTypeNotation")]
		[Caption("Vogbit_CalcDocsSpecForLinkedComponentCollection_DocumentLinkType")]
		public StringFieldProperty DocumentLinkTypeNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _documentLinkTypeNotation;
			}
		}
		
		/// <summary>
		///  Нотификация контрагента, с которым заключен расчетный документ.
		/// </summary>
		[Description("Vogbit_CalculatedDocuments_CounteragentNotationDescription")]
		[FieldName("CounteragentNotation")]
		[Caption("Vogbit_CalculatedDocuments_CounteragentNotation")]
		public StringFieldProperty CounteragentNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _counteragentNotation;
			}
		}
		
		/// <summary>
		///  Наименование контрагента, с которым заключен расчетный документ.
		/// </summary>
		[Description("Vogbit_CalculatedDocuments_CounteragentNameDescription")]
		[Caption("Vogbit_CalculatedDocuments_CounteragentName")]
		[FieldName("CounteragentName")]
		public StringFieldProperty CounteragentName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _counteragentName;
			}
		}
		
		/// <summary>
		///  Сумма связанного расчетного документа.
		/// </summary>
		[Description("Vogbit_CalcDocsSpecForLinkedComponentCollection_DocumentSum")]
		[Caption("Vogbit_CalcDocsSpecForLinkedComponentCollection_DocumentSum")]
		[FieldName("DocumentSum")]
		public CurrencyFieldProperty DocumentSum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _documentSum;
			}
		}
		
		/// <summary>
		///  Дата связанного расчетного документа, входящего в спецификацию.
		/// </summary>
		[Description("Vogbit_CalculatedDocuments_CalculatedDocumentDateDescription")]
		[FieldName("Date")]
		[Caption("Vogbit_Date")]
		public DateFieldProperty Date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _date;
			}
		}
		
		/// <summary>
		///  Идентификатор признака акцепта документа.
		/// </summary>
		[Caption("Vogbit_CalculatedDocuments_Accept")]
		[DefaultValue(false)]
		[Description("Vogbit_CalculatedDocuments_CalculatedDocumentIsAcceptDescription")]
		[FieldName("IsAccepted")]
		public BoolFieldProperty IsAccepted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isAccepted;
			}
		}
		
		/// <summary>
		///  Комментарий к расчетному документу, входящему в состав спецификации.
		/// </summary>
		[Caption("Vogbit_Comment")]
		[Description("Vogbit_CalculatedDocuments_CalculatedDocumentCommentDescription")]
		[FieldName("Comment")]
		public StringFieldProperty Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _comment;
			}
		}
		
		/// <summary>
		///  Идентификатор связанной записи в расчетном документе, входящей в состав спецификации.
		/// </summary>
		[Caption("Vogbit_CalcDocsSpecForLinkedComponentCollection_LinkedCalculatedDocumentSpecificationIdentifier")]
		[Description("Vogbit_CalcDocsSpecForLinkedComponentCollection_LinkedCalculatedDocumentSpecificationIdentifier")]
		[IsKeyProperty]
		[FieldName("ClSpecificationID")]
		[IsRequired]
		[FieldMapping("NomenclatureID", "NomenclatureID")]
		[PropertyAccessAttribute(PropertyAccess.Insert)]
		[DisplayProperty("NomenclatureNotation")]
		[FieldMapping("Quantity", "Quantity")]
		[FieldMapping("Sum", "Sum")]
		[FieldMapping("MeasureID", "MeasureID")]
		[RefreshSQL("select * from Views.CalculatedSpecificationItems where ID = @ID")]
		[BizObjectListType(typeof(CalculatedDocuments))]
		[FieldMapping("MeasureNotation", "MeasureNotation")]
		[FieldMapping("NomenclatureNotation", "Notation")]
		[FieldMapping("NomenclatureName", "Name")]
		[FieldMapping("SortOrder", "SortOrder")]
		[FieldMapping("Cost", "Cost")]
		[FieldMapping("ClSpecificationID", "ID")]
		[ObjectType(SystemObjectTypes.CalculatedDocuments)]
		public LookupFieldProperty ClSpecificationID
		{
			// This lookup's mappings copy the line's nomenclature, quantity, measure, cost, sum
			// and sort order into the item. Columns Notation and Name feed NomenclatureNotation
			// and NomenclatureName. The list type attribute names CalculatedDocuments, but the
			// actual choice list is assigned by ClDocSpecID_EventHandler. The refresh query reads
			// Views.CalculatedSpecificationItems by ID.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _clSpecificationId;
			}
		}
		
		/// <summary>
		///  Порядковый номер элемента в связанном объекте спецификации.
		/// </summary>
		[Description("Vogbit_LangId_SortOrder")]
		[Caption("Vogbit_AccountingSpecifications_SortOrder")]
		[PropertyRoleAttribute(PropertyRole.OrderNumber)]
		[FieldName("SortOrder")]
		public IntFieldProperty SortOrder
		{
			// The value is one of the fields copied through ClSpecificationID's SortOrder mapping,
			// and it is tagged with the OrderNumber role.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _sortOrder;
			}
		}
		
		/// <summary>
		///  Идентификатор номенлкатурной позиции в связанной записи.
		/// </summary>
		[Caption("Vogbit_NomenclatureIdentifier")]
		[Description("Vogbit_CalculatedSpecifications_NomenclatureIdentifierDescription")]
		[FieldName("NomenclatureID")]
		public NomenclatureLookupProperty NomenclatureID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _nomenclatureId;
			}
		}
		
		/// <summary>
		///  Количество продукции в выбранной позиции номенклатуры.
		/// </summary>
		[Description("Vogbit_CalculatedSpecifications_QuantityDescription")]
		[FieldName("Quantity")]
		[Caption("Vogbit_CalculatedSpecifications_Quantity")]
		public FloatFieldProperty Quantity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _quantity;
			}
		}
		
		/// <summary>
		///  Идентификатор единицы измерения в выбранной позиции номенклатуры.
		/// </summary>
		[Caption("Vogbit_CalculatedSpecifications_MeasureIdentifier")]
		[Description("Vogbit_CalculatedSpecifications_MeasureIdentifierDescription")]
		[FieldName("MeasureID")]
		public MeasureLookupProperty MeasureID
		{
			// The measure ID arrives through the MeasureID mapping on ClSpecificationID.
			// MeasureNotation further below is mapped separately, from its own column.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _measureId;
			}
		}
		
		/// <summary>
		///  Стоимость продукции в выбранной позиции номенклатуры.
		/// </summary>
		[Description("Vogbit_CalculatedSpecifications_CostDescription")]
		[FieldName("Cost")]
		[Caption("Vogbit_CalculatedSpecifications_Cost")]
		public CurrencyFieldProperty Cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _cost;
			}
		}
		
		/// <summary>
		///  Сумма для продукции из выбранной позиции номенклатуры.
		/// </summary>
		[Description("Vogbit_CalculatedSpecifications_SumDescription")]
		[FieldName("Sum")]
		[Caption("Vogbit_CalculatedSpecifications_Sum")]
		public CurrencyFieldProperty Sum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _sum;
			}
		}
		
		/// <summary>
		///  Нотификация выбранной позиции номенклатуры.
		/// </summary>
		[Caption("Vogbit_CalculatedSpecifications_NomenclatureNotation")]
		[Description("Vogbit_CalculatedSpecifications_NomenclatureNotationDescription")]
		[FieldName("NomenclatureNotation")]
		public StringFieldProperty NomenclatureNotation
		{
			// The backing field is named _notation, but it holds the nomenclature notation, not
			// the measure notation (that one is _measureNotation).
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _notation;
			}
		}
		
		/// <summary>
		///  Наименование выбранной позиции номенклатуры.
		/// </summary>
		[Caption("Vogbit_CalculatedSpecifications_NomenclatureName")]
		[FieldName("NomenclatureName")]
		[Description("Vogbit_CalculatedSpecifications_NomenclatureNameDescription")]
		public StringFieldProperty NomenclatureName
		{
			// The backing field _name holds the nomenclature name mapped from column Name.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _name;
			}
		}
		
		/// <summary>
		///  Нотификация единицы измерения выбранной позиции номенклатуры.
		/// </summary>
		[Description("Vogbit_CalculatedSpecifications_MeasureNotationDescription")]
		[FieldName("MeasureNotation")]
		[Caption("Vogbit_CalculatedSpecifications_MeasureNotation")]
		public StringFieldProperty MeasureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _measureNotation;
			}
		}
		
		[FieldName("Notes")]
		public StringFieldProperty Notes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _notes;
			}
		}
		
		[FieldName("PictureKey")]
		public StringFieldProperty PictureKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _pictureKey;
			}
		}
		
		[FieldName("IconKey")]
		public StringFieldProperty IconKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _iconKey;
			}
		}
		
		[FieldName("ItemProperty")]
		public StringFieldProperty ItemProperty
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _itemProperty;
			}
		}
		
		[FieldName("SpecChangeType")]
		public StringFieldProperty SpecChangeType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _specChangeType;
			}
		}
		
		[FieldName("SpecDiscAmount")]
		public StringFieldProperty SpecDiscAmount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _specDiscAmount;
			}
		}
		
		[FieldName("Price")]
		public StringFieldProperty Price
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _price;
			}
		}
		
		/// <summary>
		/// This method refuses editing only for the specification-line lookup, and only while the
		/// document is null. Every other case goes to the base with the incoming allow flag
		/// unchanged. For example, on a new item with no document, asking about ClSpecificationID
		/// returns false without consulting the base. Once a document is set, the base decides.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
		{
			// The == check compares property object references, which works because each field is
			// a single instance created in the constructor.
			if((prop == _clSpecificationId) && _clDocId.IsNull)
				return false;
			return base.InternalPropAllowEdit(prop, allow);
		}
		
		/// <summary>
		/// This handler keeps the line consistent with its document. Without it, a new item could
		/// keep a line that belongs to the previously chosen document.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClDocID_EventHandler(object sender, PropertyEventArgs e)
		{
			// Only Changed events on new items trigger the reset. An existing item whose ClDocID
			// changes keeps its current line value.
			if (e.EventType == PropertyEventType.Changed && IsNewItem)
			{
				_clSpecificationId.DirectSetNull();
				// Dropping the cached list means any list created afterwards comes through
				// ClDocSpecID_EventHandler and reads the new ClDocID, instead of offering lines
				// from the old document.
				_clSpecificationId.ClearBizObjectList();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClDocSpecID_EventHandler(object sender, PropertyEventArgs e)
		{
			// This runs only when a choice list is being created. It asks for the calculated
			// specifications of the document ID read at that moment, so the list reflects
			// whichever document is set when the list is built.
			if(e.EventType == PropertyEventType.CreatingBizObjectList)
				e.BizObjectList = Application.Inventory.CalculatedSpecifications(ClDocID.AsLongInt);
		}
		
	}
}
