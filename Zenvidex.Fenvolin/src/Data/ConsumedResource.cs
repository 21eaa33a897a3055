/*
 * Defines one consumed-stock entry of a calculation document as a set of field-property objects
 * that are created in the constructor and exposed through read-only getters, with attributes that
 * tell the framework how each one maps to a column and to lookup lists. The item lookup drives the
 * serial-number and batch lookups. Changing the item clears both values and their lookup lists. A
 * lookup list created for either of them is given the current item's ID as a parameter. Neither
 * may be edited while no item is chosen.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.ComponentModel;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin;


namespace Zenvidex.Fenvolin.Data
{
	#region ConsumedResource
	[ComVisible(false)]
	[Caption("Vogbit_ConsumedResources_ConsumedResource")]
	public class ConsumedResource : BaseObject, IConsumedResource
	{
		#region Constructor
		
		#pragma warning disable 168
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ConsumedResource() : base ()
		{
			// Each field is created before anything reads it, because every getter just returns
			// its field. The event subscriptions go through those getters, so each one has to
			// follow the assignment of its field; moving a subscription above that assignment
			// would dereference null.
			_clSpecificationID = new LongFieldProperty(this);
			_nomenclatureID = new LookupFieldProperty(this);
			// Subscribed once per instance, for the life of the object; the handler ignores every
			// event type except Changed.
			NomenclatureID.EventHandler += new EventHandler<PropertyEventArgs>(NomenclatureID_EventHandler);
			_nomenclatureNotation = new StringFieldProperty(this);
			_nomenclatureName = new StringFieldProperty(this);
			_serialNumberID = new LookupFieldProperty(this);
			// The handler reacts only to CreatedBizObjectList, so it runs whenever a serial-number
			// lookup list is built, including after the item handler has cleared the previous
			// list.
			SerialNumberID.EventHandler += new EventHandler<PropertyEventArgs>(SerialNumberID_EventHandler);
			_serialNumber = new StringFieldProperty(this);
			_serialNumberComment = new StringFieldProperty(this);
			_nomenclatureBatchID = new LookupFieldProperty(this);
			NomenclatureBatchID.EventHandler += new EventHandler<PropertyEventArgs>(NomenclatureBatchID_EventHandler);
			_batchNumber = new StringFieldProperty(this);
			_batchComment = new StringFieldProperty(this);
			_quantity = new FloatFieldProperty(this);
			_measureID = new LookupFieldProperty(this);
			_measureNotation = new StringFieldProperty(this);
		}
		#pragma warning restore 168
				
		#endregion
		
		
		#region Properties
		
		#region ID
		
		/// <summary>
		/// Only adds metadata to the inherited identifier; the value comes from the base class
		/// unchanged.
		/// </summary>
		[FieldName("ID")]
		[IsRequired]
		[Caption("Vogbit_IDSTRING")]
		[PropertyRole(PropertyRole.ID)]
		[Description("Vogbit_BaseObjectList_IdentifierDescription")]
		[IsKeyProperty]
		[ObjectType(SystemObjectTypes.ConsumedResources)]
		public override Zenvidex.Fenvolin.Data.IdFieldProperty ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return base.ID;
			}
		}
		
		#endregion

		#region ClSpecificationID
		
		/// <summary>
		/// Links the entry to its parent calculation document; it is both required and a key.
		/// BindParam names the parameter that the list class declares as CalculatedSpecificationID,
		/// so a loaded entry carries the document it was loaded for.
		/// </summary>
		private readonly LongFieldProperty _clSpecificationID;
		/// <summary>
		/// Идентификатор расчетного документа.
		/// </summary>
		[IsRequired]
		[FieldName("ClSpecificationID")]
		[Description("Vogbit_CalculatedSpecifications_IdentifierDescription")]
		[BindParam("@CalculatedSpecificationID")]
		[IsKeyProperty]
		[Caption("Vogbit_CalculatedSpecifications_CalculatedDocumentIdentifier")]
		[ObjectType(SystemObjectTypes.CalculatedSpecification)]
		public LongFieldProperty ClSpecificationID 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _clSpecificationID;
			}
		}
		
		#endregion

		#region NomenclatureID
		
		/// <summary>
		/// Lookup to the stock item. The FieldMapping attributes copy the chosen item's ID,
		/// Notation and Name into NomenclatureID, NomenclatureNotation and NomenclatureName.
		/// RefreshSQL re-reads Notation and Name for a given ID, and the display shows the
		/// notation. A change raises the Changed event, which resets the serial number and the
		/// batch.
		/// </summary>
		private readonly LookupFieldProperty _nomenclatureID;
		/// <summary>
		/// Идентификатор номенклатуры.
		/// </summary>
		[IsKeyProperty]
		[Caption("Vogbit_NomenclatureIdentifier")]
		[FieldMapping("NomenclatureName", "Name")]
		[FieldMapping("NomenclatureNotation", "Notation")]
		[FieldMapping("NomenclatureID", "ID")]
		[FieldName("NomenclatureID")]
		[Description("Vogbit_CalculatedSpecifications_NomenclatureIdentifierDescription")]
		[RefreshSQL("select Notation, Name from Views.Nomenclature where ID = @ID")]
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[DisplayProperty("NomenclatureNotation")]
		[ObjectType(SystemObjectTypes.Nomenclature)]
		public LookupFieldProperty NomenclatureID 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _nomenclatureID;
			}
		}
		
		#endregion

		#region NomenclatureNotation
		
		/// <summary>
		/// Filled from the item lookup's Notation through the FieldMapping on NomenclatureID, not
		/// edited directly; it is still marked required.
		/// </summary>
		private readonly StringFieldProperty _nomenclatureNotation;
		/// <summary>
		/// Код номенклатуры.
		/// </summary>
		[IsRequired]
		[FieldName("NomenclatureNotation")]
		[Caption("Vogbit_LangId_NomenclatureNotation")]
		[Description("Vogbit_LangId_MaterialConsumptionNomenclatureNotation")]
		public StringFieldProperty NomenclatureNotation 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _nomenclatureNotation;
			}
		}
		
		#endregion

		#region NomenclatureName
		
		private readonly StringFieldProperty _nomenclatureName;
		/// <summary>
		/// Наименование номенклатуры.
		/// </summary>
		[IsRequired]
		[FieldName("NomenclatureName")]
		[Caption("Vogbit_LangId_NomenclatureName")]
		[Description("Vogbit_LangId_MaterialConsumptionNomenclatureName")]
		public StringFieldProperty NomenclatureName 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _nomenclatureName;
			}
		}
		
		#endregion

		#region SerialNumberID
		
		/// <summary>
		/// Optional lookup, since it is not marked IsRequired. Number and Comment of the chosen
		/// serial record land in SerialNumber and SerialNumberComment. It cannot be edited until an
		/// item is set, and its candidate list receives the item ID when it is created.
		/// </summary>
		private readonly LookupFieldProperty _serialNumberID;
		/// <summary>
		/// Идентификатор серийного номера.
		/// </summary>
		[FieldName("SerialNumberID")]
		[Caption("Vogbit_LangId_MaterialConsumptionSerialNumberIdentifier")]
		[Description("Vogbit_LangId_MaterialConsumptionSerialNumberIdentifier")]
		[DisplayProperty("SerialNumber")]
		[FieldMapping("SerialNumberID", "ID")]
		[FieldMapping("SerialNumber", "Number")]
		[ObjectType(SystemObjectTypes.SerialNumbers)]
		[BizObjectListType(typeof(SerialNumbers))]
		[FieldMapping("SerialNumberComment", "Comment")]
		[RefreshSQL("select * from Views.SerialNumbers where ID = @ID")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public LookupFieldProperty SerialNumberID 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _serialNumberID;
			}
		}
		
		#endregion

		#region SerialNumber
		
		/// <summary>
		/// Filled from the serial-number lookup's Number column; it is nulled only indirectly, when
		/// the item changes and SerialNumberID is cleared.
		/// </summary>
		private readonly StringFieldProperty _serialNumber;
		/// <summary>
		/// Серийный номер.
		/// </summary>
		[FieldName("SerialNumber")]
		[Caption("Vogbit_LangId_SerialNumber")]
		[Description("Vogbit_LangId_MaterialConsumptionSerialNumber")]
		public StringFieldProperty SerialNumber 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _serialNumber;
			}
		}
		
		#endregion

		#region SerialNumberComment
		
		private readonly StringFieldProperty _serialNumberComment;
		/// <summary>
		/// Комментарий серийного номера.
		/// </summary>
		[FieldName("SerialNumberComment")]
		[Caption("Vogbit_LangId_SerialNumberComment")]
		[Description("Vogbit_LangId_MaterialConsumptionSerialNumberComment")]
		public StringFieldProperty SerialNumberComment 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _serialNumberComment;
			}
		}
		
		#endregion

		#region NomenclatureBatchID
		
		/// <summary>
		/// Optional batch lookup that follows the same rules as SerialNumberID: it is locked while
		/// no item is set, reset when the item changes, and its list gets the item ID on creation.
		/// Number and Comment map to BatchNumber and BatchComment.
		/// </summary>
		private readonly LookupFieldProperty _nomenclatureBatchID;
		/// <summary>
		/// Идентификатор партии.
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("NomenclatureBatchID")]
		[Description("Vogbit_LangId_MaterialConsumptionNomenclatureBatchIdentifier")]
		[Caption("Vogbit_LangId_MaterialConsumptionNomenclatureBatchIdentifier")]
		[DisplayProperty("BatchNumber")]
		[FieldMapping("BatchNumber", "Number")]
		[FieldMapping("BatchComment", "Comment")]
		[FieldMapping("NomenclatureBatchID", "ID")]
		[ObjectType(SystemObjectTypes.NomenclatureBatches)]
		[BizObjectListType(typeof(NomenclatureBatches))]
		[RefreshSQL("select * from Views.NomenclatureBatches where ID = @ID")]
		public LookupFieldProperty NomenclatureBatchID 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _nomenclatureBatchID;
			}
		}
		
		#endregion

		#region BatchNumber
		
		private readonly StringFieldProperty _batchNumber;
		/// <summary>
		/// Номер партии.
		/// </summary>
		[FieldName("BatchNumber")]
		[Caption("Vogbit_LangId_BatchNumber")]
		[Description("Vogbit_LangId_MaterialConsumptionBatchNumber")]
		public StringFieldProperty BatchNumber 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _batchNumber;
			}
		}
		
		#endregion

		#region BatchComment
		
		private readonly StringFieldProperty _batchComment;
		/// <summary>
		/// Комментарий партии.
		/// </summary>
		[FieldName("BatchComment")]
		[Caption("Vogbit_LangId_BatchComment")]
		[Description("Vogbit_LangId_MaterialConsumptionBatchComment")]
		public StringFieldProperty BatchComment 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _batchComment;
			}
		}
		
		#endregion

		#region Quantity
		
		/// <summary>
		/// Required, and a new entry starts at 0 through DefaultValue, so an entry saved without
		/// editing records a zero quantity rather than a null.
		/// </summary>
		private readonly FloatFieldProperty _quantity;
		/// <summary>
		/// Количество.
		/// </summary>
		[IsRequired]
		[FieldName("Quantity")]
		[Caption("Vogbit_LangId_Quantity")]
		[Description("Vogbit_LangId_MaterialConsumptionsQuantity")]
		[DefaultValue(0)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public FloatFieldProperty Quantity 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _quantity;
			}
		}
		
		#endregion

		#region MeasureID
		
		/// <summary>
		/// Marked as a key but not as required. Only the unit's Notation is mapped back, into
		/// MeasureNotation, which is also what the lookup displays.
		/// </summary>
		private readonly LookupFieldProperty _measureID;
		/// <summary>
		/// Идентификатор единицы измерения.
		/// </summary>
		[IsKeyProperty]
		[FieldName("MeasureID")]
		[Caption("Vogbit_LangId_MaterialConsumptionsMeasureIdentifier")]
		[Description("Vogbit_LangId_MaterialConsumptionsMeasureIdentifier")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldMapping("MeasureNotation", "Notation")]
		[FieldMapping("MeasureID", "ID")]
		[DisplayProperty("MeasureNotation")]
		[BizObjectListType(typeof(Measures))]
		[ObjectType(SystemObjectTypes.Measures)]
		public LookupFieldProperty MeasureID 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _measureID;
			}
		}
		
		#endregion

		#region MeasureNotation
		
		private readonly StringFieldProperty _measureNotation;
		/// <summary>
		/// Код единицы измерения.
		/// </summary>
		[FieldName("MeasureNotation")]
		[Caption("Vogbit_LangId_MeasureNotation")]
		[Description("Vogbit_LangId_MaterialConsumptionMeasureNotation")]
		public StringFieldProperty MeasureNotation 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _measureNotation;
			}
		}
		
		#endregion
					
		#endregion


		

		#region Methods
		
		#region InternalPropAllowEdit
		/// <summary>
		/// Answers per property whether it may be edited. For example, with NomenclatureID null,
		/// asking about SerialNumberID or NomenclatureBatchID returns false no matter what allow
		/// says. Once an item is set, or for any other property, the answer is whatever the base
		/// class decides with the same arguments. This keeps a serial number or batch from being
		/// picked before an item ID exists to pass to their lookup lists.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool InternalPropAllowEdit(Property prop,  bool allow)
		{
			// ReferenceEquals compares the very field-property instances this object owns, so the
			// check only matches properties of this entry.
			if((ReferenceEquals(prop, NomenclatureBatchID) && NomenclatureID.IsNull))
				{
				return false;
				}
			if((ReferenceEquals(prop, SerialNumberID) && NomenclatureID.IsNull))
				{
				return false;
				}
			return base.InternalPropAllowEdit(prop, allow);
		}
		#endregion

		#region NomenclatureID_EventHandler
		/// <summary>
		/// Runs on every property event of NomenclatureID but acts only on Changed. It nulls the
		/// serial number and batch, so that no value picked for the previous item stays behind. It
		/// also drops their lookup lists, so the next list is built anew and the handlers below can
		/// pass it the new item ID.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void NomenclatureID_EventHandler(object sender, PropertyEventArgs e)
		{
			if(e.EventType != PropertyEventType.Changed)
				return;
			// Each value is nulled before its list is dropped. The two pairs are independent of
			// each other, so their order does not matter.
			SerialNumberID.DirectSetNull();
			SerialNumberID.ClearBizObjectList();
			NomenclatureBatchID.DirectSetNull();
			NomenclatureBatchID.ClearBizObjectList();
		}
		#endregion
		
		#region SerialNumberID_EventHandler
		/// <summary>
		/// Receives every property event of SerialNumberID. When a lookup list is created, it
		/// passes the current item ID as one of the list's parameters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SerialNumberID_EventHandler(object sender, PropertyEventArgs e)
		{
			if(e.EventType != PropertyEventType.CreatedBizObjectList) 
				return;
			// The parameter key is the same string-table entry that the list class uses for its
			// NomenclatureID definition. Because editing is refused while NomenclatureID is null,
			// a list opened for editing normally sees a set item ID.
			e.BizObjectList.Params[StringTable.Get(32472)].AsLongInt = NomenclatureID.AsLongInt;
		}
		#endregion
		
		
		#region NomenclatureBatchID_EventHandler
		/// <summary>
		/// Identical to the serial-number handler but for batch lookup lists. A change to the
		/// parameter name must be made in both handlers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void NomenclatureBatchID_EventHandler(object sender, PropertyEventArgs e)
		{
			if(e.EventType != PropertyEventType.CreatedBizObjectList) 
				return;
			// Same string-table key as in the serial-number handler, given the current item ID
			// when the batch list is created.
			e.BizObjectList.Params[StringTable.Get(32472)].AsLongInt = NomenclatureID.AsLongInt;
		}
		#endregion
		
		#endregion
	}
	
	#endregion
}
