/*
 * Represents one line of a calculated specification and keeps its derived fields consistent
 * through property event handlers. The constructor creates every field property with this item as
 * owner and attaches handlers. Quantity and Cost recompute Sum, and a product change clears the
 * serial number and batch. Those two lookups pass the current product to any list they create.
 * Serial number and batch can only be edited once a product is chosen, and moving an item rewrites
 * its SortOrder in the database and then refreshes the owning list.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System;
	using System.Runtime.InteropServices;

	
	
	[ComVisible(false)]
	[Caption("Vogbit_CalculatedSpecifications_CalculatedDocumentSpecificationItem")]
	public sealed class CalculatedSpecificationItem : BaseObject, ICalculatedSpecificationItem, ISupportOrdering
	{
		#region Private fields
		private readonly LongFieldProperty clDocID;
		private readonly LookupFieldProperty nomenclatureID;
		private readonly FloatFieldProperty quantity;
		private readonly MeasureLookupProperty measureID;
		private readonly CurrencyFieldProperty cost;
		/// <summary>
		/// Derived as Quantity times Cost by the shared handler; unlike Quantity and Cost it
		/// carries no PropertyAccess attribute.
		/// </summary>
		private readonly CurrencyFieldProperty sum;
		private readonly StringFieldProperty nomenclatureNotation;
		private readonly StringFieldProperty nomenclatureName;
		private readonly StringFieldProperty measureNotation;
		private readonly IntFieldProperty sortOrder;
		private readonly StringFieldProperty comment;
		private readonly LookupFieldProperty serialNumberID;
		private readonly StringFieldProperty serialNumber;
		private readonly StringFieldProperty serialNumberComment;
		private readonly LookupFieldProperty nomenclatureBatchID;
		private readonly StringFieldProperty batchNumber;
		private readonly StringFieldProperty batchComment;
		#endregion

		#region Constructor
		/// <summary>
		/// Each property is created with this item as owner, and its handler is attached right
		/// after it. Quantity and Cost share one handler, so a change to either recomputes Sum.
		/// </summary>
		public CalculatedSpecificationItem()
		{
			this.clDocID = new LongFieldProperty(this);
			this.nomenclatureID = new LookupFieldProperty(this);
			this.NomenclatureID.EventHandler += new EventHandler<PropertyEventArgs>(this.NomenclatureID_EventHandler);
			this.quantity = new FloatFieldProperty(this);
			this.Quantity.EventHandler += new EventHandler<PropertyEventArgs>(this.QuantityOrCost_EventHandler);
			this.measureID = new MeasureLookupProperty(this);
			this.cost = new CurrencyFieldProperty(this);
			this.Cost.EventHandler += new EventHandler<PropertyEventArgs>(this.QuantityOrCost_EventHandler);
			this.sum = new CurrencyFieldProperty(this);
			this.nomenclatureNotation = new StringFieldProperty(this);
			this.nomenclatureName = new StringFieldProperty(this);
			this.measureNotation = new StringFieldProperty(this);
			this.sortOrder = new IntFieldProperty(this);
			this.comment = new StringFieldProperty(this);
			this.serialNumberID = new LookupFieldProperty(this);
			this.SerialNumberID.EventHandler += new EventHandler<PropertyEventArgs>(this.SerialNumberID_EventHandler);
			this.serialNumber = new StringFieldProperty(this);
			this.serialNumberComment = new StringFieldProperty(this);
			this.nomenclatureBatchID = new LookupFieldProperty(this);
			this.NomenclatureBatchID.EventHandler += new EventHandler<PropertyEventArgs>(this.NomenclatureBatchID_EventHandler);
			this.batchNumber = new StringFieldProperty(this);
			this.batchComment = new StringFieldProperty(this);
		}
		#endregion

		#region Override properties
		[IsRequired]
		[IsKeyProperty]
		[ObjectType(SystemObjectTypes.CalculatedSpecification)]
		[PropertyRole(PropertyRole.ID)]
		[FieldName("ID")]
		[Caption("Vogbit_IDSTRING")]
		[Description("Vogbit_CalculatedSpecifications_IdentifierDescription")]
		[Generator("object_gen")]
		public override IdFieldProperty ID { get { return base.ID; } }
		#endregion

		#region Public properties
		[PropertyRole(PropertyRole.OwnerID)]
		[Caption("Vogbit_CalculatedSpecifications_CalculatedDocumentIdentifier")]
		[Description("Vogbit_CalculatedSpecifications_CalculatedDocumentIdentifierDescription")]
		[IsRequired]
		[IsKeyProperty]
		[FieldName("ClDocID")]
		public LongFieldProperty ClDocID { get { return this.clDocID; } }
		/// <summary>
		/// The FieldMapping pairs tie NomenclatureName and NomenclatureNotation to the product's
		/// Name and Notation columns, which the RefreshSQL query selects by ID.
		/// </summary>
		[IsRequired]
		[FieldMapping("NomenclatureName", "Name")]
		[FieldMapping("NomenclatureNotation", "Notation")]
		[FieldMapping("NomenclatureID", "ID")]
		[DisplayProperty("NomenclatureNotation")]
		[RefreshSQL("select Notation, Name from Views.Nomenclature where ID = @ID")]
		[BizObjectListType(typeof(Nomenclature))]
		[ObjectType(SystemObjectTypes.Nomenclature)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[IsKeyProperty]
		[FieldName("NomenclatureID")]
		[Caption("Vogbit_NomenclatureIdentifier")]
		[Description("Vogbit_CalculatedSpecifications_NomenclatureIdentifierDescription")]
		public LookupFieldProperty NomenclatureID { get { return this.nomenclatureID; } }
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[DefaultValue(0)]
		[Description("Vogbit_CalculatedSpecifications_QuantityDescription")]
		[Caption("Vogbit_CalculatedSpecifications_Quantity")]
		[FieldName("Quantity")]
		public FloatFieldProperty Quantity { get { return this.quantity; } }
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[IsKeyProperty]
		[Description("Vogbit_CalculatedSpecifications_MeasureIdentifierDescription")]
		[Caption("Vogbit_CalculatedSpecifications_MeasureIdentifier")]
		[FieldName("MeasureID")]
		public MeasureLookupProperty MeasureID { get { return this.measureID; } }
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[DefaultValue(0)]
		[Description("Vogbit_CalculatedSpecifications_CostDescription")]
		[Caption("Vogbit_CalculatedSpecifications_Cost")]
		[FieldName("Cost")]
		public CurrencyFieldProperty Cost { get { return this.cost; } }
		[DefaultValue(0)]
		[Description("Vogbit_CalculatedSpecifications_SumDescription")]
		[Caption("Vogbit_CalculatedSpecifications_Sum")]
		[FieldName("Sum")]
		public CurrencyFieldProperty Sum { get { return this.sum; } }
		[IsRequired]
		[Description("Vogbit_CalculatedSpecifications_NomenclatureNotationDescription")]
		[Caption("Vogbit_CalculatedSpecifications_NomenclatureNotation")]
		[FieldName("NomenclatureNotation")]
		public StringFieldProperty NomenclatureNotation { get { return this.nomenclatureNotation; } }
		[Description("Vogbit_CalculatedSpecifications_NomenclatureNameDescription")]
		[Caption("Vogbit_CalculatedSpecifications_NomenclatureName")]
		[FieldName("NomenclatureName")]
		public StringFieldProperty NomenclatureName { get { return this.nomenclatureName; } }
		[Description("Vogbit_CalculatedSpecifications_MeasureNotationDescription")]
		[Caption("Vogbit_CalculatedSpecifications_MeasureNotation")]
		[FieldName("MeasureNotation")]
		public StringFieldProperty MeasureNotation { get { return this.measureNotation; } }
		/// <summary>
		/// Position of the item within the document; Move changes it directly in the database
		/// rather than through this property.
		/// </summary>
		[PropertyRole(PropertyRole.OrderNumber)]
		[Description("Vogbit_LangId_SortOrder")]
		[Caption("Vogbit_AccountingSpecifications_SortOrder")]
		[FieldName("SortOrder")]
		public IntFieldProperty SortOrder { get { return this.sortOrder; } }
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Vogbit_Comment")]
		[Caption("Vogbit_Comment")]
		[FieldName("Comment")]
		public StringFieldProperty Comment { get { return this.comment; } }
		/// <summary>
		/// Its lookup list is tied to the current product through SerialNumberID_EventHandler, and
		/// it is editable only while NomenclatureID is set. Changing the product nulls it.
		/// </summary>
		[DependsOnCurrentRecord(true)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldMapping("SerialNumber", "Number")]
		[FieldMapping("SerialNumberComment", "Comment")]
		[FieldMapping("SerialNumberID", "ID")]
		[DisplayProperty("SerialNumber")]
		[RefreshSQL("select * from Views.SerialNumbers where ID = @ID")]
		[BizObjectListType(typeof(SerialNumbers))]
		[ObjectType(SystemObjectTypes.SerialNumbers)]
		[Description("Vogbit_RegistrationCards_SerialNumberIdentifierDescription")]
		[Caption("Vogbit_RegistrationCards_SerialNumberIdentifier")]
		[FieldName("SerialNumberID")]
		public LookupFieldProperty SerialNumberID { get { return this.serialNumberID; } }
		[Description("Vogbit_RegistrationCards_SerialNumberDescription")]
		[Caption("Vogbit_RegistrationCards_SerialNumber")]
		[FieldName("SerialNumber")]
		public StringFieldProperty SerialNumber { get { return this.serialNumber; } }
		[Description("Vogbit_RegistrationCards_SerialNumberCommentDescription")]
		[Caption("Vogbit_RegistrationCards_SerialNumberComment")]
		[FieldName("SerialNumberComment")]
		public StringFieldProperty SerialNumberComment { get { return this.serialNumberComment; } }
		/// <summary>
		/// Handled like SerialNumberID: tied to the current product when its list is created, and
		/// nulled when the product changes.
		/// </summary>
		[DependsOnCurrentRecord(true)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[RefreshSQL("select * from Views.NomenclatureBatches where ID = @ID")]
		[FieldMapping("BatchComment", "Comment")]
		[FieldMapping("BatchNumber", "Number")]
		[FieldMapping("NomenclatureBatchID", "ID")]
		[ObjectType(SystemObjectTypes.NomenclatureBatches)]
		[DisplayProperty("BatchNumber")]
		[BizObjectListType(typeof(NomenclatureBatches))]
		[Description("Vogbit_RegistrationCards_NomenclatureBatchIdentifierDescription")]
		[Caption("Vogbit_RegistrationCards_NomenclatureBatchIdentifier")]
		[FieldName("NomenclatureBatchID")]
		public LookupFieldProperty NomenclatureBatchID { get { return this.nomenclatureBatchID; } }
		[Description("Vogbit_RegistrationCards_NomenclatureBatchNumberDescription")]
		[Caption("Vogbit_RegistrationCards_NomenclatureBatchNumber")]
		[FieldName("BatchNumber")]
		public StringFieldProperty BatchNumber { get { return this.batchNumber; } }
		[Description("Vogbit_RegistrationCards_NomenclatureBatchCommentDescription")]
		[Caption("Vogbit_RegistrationCards_NomenclatureBatchComment")]
		[FieldName("BatchComment")]
		public StringFieldProperty BatchComment { get { return this.batchComment; } }
		#endregion

		#region Override
		/// <summary>
		/// Only a new item takes its document ID from the owner's ClDocID parameter, so it is
		/// inserted under the open document; loaded items keep their stored value.
		/// </summary>
		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();
			if (this.IsNewItem)
			{
				this.ClDocID.DirectValue = Owner.Params["ClDocID"].AsLongInt;
			}
		}

		/// <summary>
		/// Serial number and batch stay read-only until a product is chosen, because their lookup
		/// lists are filled with NomenclatureID. Every other property, and these two once a product
		/// is set, defer to the base rule.
		/// </summary>
		protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
		{
			if (prop == this.NomenclatureBatchID && this.NomenclatureID.IsNull)
			{
				return false;
			}
			if (prop == this.SerialNumberID && this.NomenclatureID.IsNull)
			{
				return false;
			}
			return base.InternalPropAllowEdit(prop, allow);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Acts on Changed only and recomputes Sum when both operands are set; for example,
		/// Quantity 3 and Cost 12.5 give Sum 37.5. If either is null, Sum keeps its previous value
		/// instead of being cleared.
		/// </summary>
		private void QuantityOrCost_EventHandler(object sender, PropertyEventArgs e)
		{
			if (e.EventType == PropertyEventType.Changed)
			{
				if (!this.Quantity.IsNull && !this.Cost.IsNull)
				{
					this.Sum.DirectValue = this.Quantity.AsDouble * this.Cost.AsDouble;
				}
			}
		}

		/// <summary>
		/// After a product change, the chosen serial number and batch belong to the old product, so
		/// both are nulled and their cached lookup lists dropped. Lists built afterwards receive
		/// the new NomenclatureID from the two handlers below.
		/// </summary>
		private void NomenclatureID_EventHandler(object sender, PropertyEventArgs e)
		{
			if (e.EventType != PropertyEventType.Changed)
			{
				return;
			}
			this.SerialNumberID.DirectSetNull();
			this.SerialNumberID.ClearBizObjectList();
			this.NomenclatureBatchID.DirectSetNull();
			this.NomenclatureBatchID.ClearBizObjectList();
		}

		/// <summary>
		/// When the serial number lookup creates its list, the list's NomenclatureID parameter is
		/// set to the current product, tying the offered serial numbers to that product.
		/// </summary>
		private void SerialNumberID_EventHandler(object sender, PropertyEventArgs e)
		{
			if (e.EventType == PropertyEventType.CreatedBizObjectList)
			{
				e.BizObjectList.Params["NomenclatureID"].AsLongInt = this.NomenclatureID.AsLongInt;
			}
		}

		/// <summary>
		/// Applies the same product parameter to the batch lookup list when it is created.
		/// </summary>
		private void NomenclatureBatchID_EventHandler(object sender, PropertyEventArgs e)
		{
			if (e.EventType == PropertyEventType.CreatedBizObjectList)
			{
				e.BizObjectList.Params["NomenclatureID"].AsLongInt = this.NomenclatureID.AsLongInt;
			}
		}

		/// <summary>
		/// Throws NotSupportedException whenever AllowMove is false, so callers should check
		/// AllowMove first. The direction picks the operator put into an update of this item's row,
		/// keyed by its ID. The owner list is then refreshed so the new order is reloaded from the
		/// database.
		/// </summary>
		public void Move(MoveDirection direction)
		{
			if (!this.AllowMove(direction))
			{
				throw new NotSupportedException();
			}
			string text;
			switch (direction)
			{
			case MoveDirection.Up:
				text = "-";
				break;
			case MoveDirection.Down:
				text = "+";
				break;
			default:
				return;
			}
			Application.SqlExec("update Data.VogbitFolderAObjectsCalc set SortOrder = SortOrder " + text + " 1 where ID = @ID", true, new object[]
			{
				"ID",
				this.ID.AsLongInt
			});
			this.Owner.Refresh();
		}

		/// <summary>
		/// Moving is blocked for the whole list when the owner's ParamProductionOut parameter is
		/// positive. Otherwise the item must be saved, editable and not already at the end it would
		/// move past: the first item cannot go up and the last cannot go down.
		/// </summary>
		public bool AllowMove(MoveDirection direction)
		{
			if (Owner.Params["ParamProductionOut"].AsLongInt > 0)
			{
				return false;
			}
			switch (direction)
			{
			case MoveDirection.Up:
				return !this.IsNewItem && this.AllowEdit && !this.IsFirstItem;
			case MoveDirection.Down:
				return !this.IsNewItem && this.AllowEdit && !this.IsLastItem;
			default:
				return false;
			}
		}
		#endregion
	}
}
