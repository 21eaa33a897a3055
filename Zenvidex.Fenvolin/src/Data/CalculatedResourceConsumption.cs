/*
 * Describes one row of material and resource consumption for a calculated specification. Every
 * column is a typed field-property object that the constructor creates with this row as owner, and
 * each public getter only returns its field. The attributes on each getter give the column name,
 * captions, required and key flags and edit access, and for lookups they give a query on a view by
 * @ID and the column mappings onto the row's display string properties. When a new row is
 * initialized, it copies the CalculatedSpecificationID parameter from its owner, so rows added
 * through a list belong to that list's specification.
 */
using Zenvidex.Fenvolin.QB;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin;
namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Calculated resource consumption.
	/// </summary>
	[Caption("Fenvolin_LangId_MaterialConsumption")]
	[ComVisible(false)]
	public sealed class CalculatedResourceConsumption : BaseObject, ICalculatedResourceConsumption
	{
// Properties
		private readonly IdFieldProperty _clSpecificationID;
		/// <summary>
		/// Each readonly field backs exactly one public property, in declaration order: _clSpecificationID backs
		/// ClSpecificationID, _nomenclatureID backs NomenclatureID, and so on through _serialNumberComment for
		/// SerialNumberComment. Because they are readonly, a property always returns the same
		/// object for the row's whole life.
		/// </summary>
		private readonly IdFieldProperty _nomenclatureID;
		private readonly MeasureLookupProperty _measureID;
		private readonly FloatFieldProperty _quantity;
		private readonly LookupFieldProperty _resourceMeasureID;
		private readonly FloatFieldProperty _resourceQuantity;
		private readonly LookupFieldProperty _nomenclatureBatchID;
		private readonly LookupFieldProperty _serialNumberID;
		private readonly StringFieldProperty _comment;
		private readonly StringFieldProperty _nomenclatureNotation;
		private readonly StringFieldProperty _nomenclatureName;
		private readonly StringFieldProperty _measureNotation;
		private readonly StringFieldProperty _measureName;
		private readonly StringFieldProperty _resourceMeasureNotation;
		private readonly StringFieldProperty _resourceMeasureName;
		private readonly StringFieldProperty _batchNumber;
		private readonly StringFieldProperty _batchComment;
		private readonly StringFieldProperty _serialNumber;
		private readonly StringFieldProperty _serialNumberComment;

		/// <summary>
		/// Creates all nineteen property objects eagerly, each bound to this row, so no getter
		/// returns null after construction. A new column needs both a field and its creation here,
		/// or its getter returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CalculatedResourceConsumption()
		{
			//
			// Properties
			//
			this._clSpecificationID = new IdFieldProperty(this);
			this._nomenclatureID = new IdFieldProperty(this);
			this._measureID = new MeasureLookupProperty(this);
			this._quantity = new FloatFieldProperty(this);
			this._resourceMeasureID = new LookupFieldProperty(this);
			this._resourceQuantity = new FloatFieldProperty(this);
			this._nomenclatureBatchID = new LookupFieldProperty(this);
			this._serialNumberID = new LookupFieldProperty(this);
			this._comment = new StringFieldProperty(this);
			this._nomenclatureNotation = new StringFieldProperty(this);
			this._nomenclatureName = new StringFieldProperty(this);
			this._measureNotation = new StringFieldProperty(this);
			this._measureName = new StringFieldProperty(this);
			this._resourceMeasureNotation = new StringFieldProperty(this);
			this._resourceMeasureName = new StringFieldProperty(this);
			this._batchNumber = new StringFieldProperty(this);
			this._batchComment = new StringFieldProperty(this);
			this._serialNumber = new StringFieldProperty(this);
			this._serialNumberComment = new StringFieldProperty(this);
		}

		/// <summary>
		/// Runs on both new and loaded rows. Only new rows get the specification id, so rows read
		/// from the database keep their stored ClSpecificationID.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void InitializeInternal()
		{
			// The base initialization runs first, so the specification id is written after it and
			// is not overwritten by it.
			base.InitializeInternal();
			//
			// ClSpecificationID
			//
			if (this.IsNewItem)
			{
				// The value comes from the owner's CalculatedSpecificationID parameter. For
				// example, a list opened with 42 gives every new row ClSpecificationID 42, and a
				// list left at the default of -1 declared on the list class gives -1.
				this.ClSpecificationID.DirectValue = this.Owner.Params["CalculatedSpecificationID"].AsLongInt;
			}
		}

		/// <summary>
		/// Identifier of the material consumption.
		/// </summary>
		[FieldName("ID")]
		[Caption("Fenvolin_IDSTRING")]
		[Description("Fenvolin_LangId_MaterialConsumptionIdentifier")]
		[IsRequired]
		[IsKeyProperty]
		[PropertyRole(PropertyRole.ID)]
		[ObjectTypeAttribute(SystemObjectTypes.CalculatedResourceConsumptions)]
		[Generator("object_gen")]
		public override IdFieldProperty ID
		{
			// Returns the base ID property unchanged; only the attributes differ from the base,
			// marking it as the required key with the object_gen generator.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					base.ID;
			}
		}
		/// <summary>
		/// Calculated specification identifier.
		/// </summary>
		[FieldName("ClSpecificationID")]
		[Caption("Fenvolin_CalculatedSpecifications_CalculatedDocumentIdentifier")]
		[Description("Fenvolin_CalculatedSpecifications_IdentifierDescription")]
		[IsRequired]
		[IsKeyProperty]
		[ObjectType(SystemObjectTypes.CalculatedSpecification)]
		public IdFieldProperty ClSpecificationID
		{
			// Required key that ties the row to its specification. InitializeInternal fills it on
			// new rows, and the list's query filters on the same column.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._clSpecificationID;
			}
		}
		/// <summary>
		/// Nomenclature identifier.
		/// </summary>
		[FieldName("NomenclatureId")]
		[Caption("Fenvolin_NomenclatureIdentifier")]
		[Description("Fenvolin_CalculatedSpecifications_NomenclatureIdentifierDescription")]
		[IsRequired]
		[IsKeyProperty]
		[RefreshSQL("select Notation, Name from Views.Nomenclature where ID = @ID")]
		[PropertyAccess(PropertyAccess.Insert)]
		[ObjectType(SystemObjectTypes.Nomenclature)]
		[FieldMapping("NomenclatureId", "ID")]
		[DisplayProperty("NomenclatureNotation")]
		[FieldMapping("NomenclatureNotation", "Notation")]
		[FieldMapping("NomenclatureName", "Name")]
		public IdFieldProperty NomenclatureID
		{
			// Unlike the editable columns, this one has Insert access only, so the item is chosen
			// when the row is created. Its lookup maps the view's Notation and Name columns onto
			// NomenclatureNotation and NomenclatureName, and NomenclatureNotation is the display
			// value.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._nomenclatureID;
			}
		}
		/// <summary>
		/// Identifier. Измерение расхода матерьиалов и ресурсов.
		/// </summary>
		[FieldName("MeasureID")]
		[Caption("Fenvolin_LangId_MaterialConsumptionsMeasureIdentifier")]
		[Description("Fenvolin_LangId_MaterialConsumptionsMeasureIdentifier")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[IsKeyProperty]
		[ObjectType(SystemObjectTypes.Measures)]
		public MeasureLookupProperty MeasureID
		{
			// Uses MeasureLookupProperty rather than the generic lookup and carries no refresh
			// query or field mapping here, so nothing in this class fills MeasureNotation or
			// MeasureName from it.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._measureID;
			}
		}
		/// <summary>
		/// Количество.
		/// </summary>
		[FieldName("Quantity")]
		[Caption("Fenvolin_LangId_Quantity")]
		[Description("Fenvolin_LangId_MaterialConsumptionsQuantity")]
		[DefaultValue(0)]
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public FloatFieldProperty Quantity
		{
			// Required, with a default of 0, so a new row starts at zero rather than empty. It is
			// paired with MeasureID, just as ResourceQuantity is paired with ResourceMeasureID.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._quantity;
			}
		}
		/// <summary>
		/// Resource measure identifier.
		/// </summary>
		[FieldName("ResourceMeasureID")]
		[Caption("Fenvolin_LangId_MaterialConsumptionsRecipientMeasureIdentifier")]
		[Description("Fenvolin_LangId_MaterialConsumptionsRecipientMeasureIdentifier")]
		[IsKeyProperty]
		[RefreshSQL("select Notation, Name from Views.Measures where ID = @ID")]
		[FieldMapping("ResourceMeasureID", "ID")]
		[BizObjectListType(typeof(Measures))]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[ObjectType(SystemObjectTypes.Measures)]
		[DisplayProperty("ResourceMeasureNotation")]
		[FieldMapping("ResourceMeasureNotation", "Notation")]
		public LookupFieldProperty ResourceMeasureID
		{
			// Only Notation is mapped back, into ResourceMeasureNotation, which is also the
			// display value; no mapping here fills ResourceMeasureName.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._resourceMeasureID;
			}
		}
		/// <summary>
		/// Количество приемника.
		/// </summary>
		[FieldName("ResourceQuantity")]
		[Caption("Fenvolin_LangId_RecipientQuantity")]
		[Description("Fenvolin_LangId_RecipientQuantity")]
		[DefaultValue(0)]
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public FloatFieldProperty ResourceQuantity
		{
			// Required, with a default of 0, and expressed in the unit chosen by
			// ResourceMeasureID.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._resourceQuantity;
			}
		}
		/// <summary>
		/// Батч.
		/// </summary>
		[FieldName("NomenclatureBatchID")]
		[Caption("Fenvolin_LangId_MaterialConsumptionNomenclatureBatchIdentifier")]
		[Description("Fenvolin_LangId_MaterialConsumptionNomenclatureBatchIdentifier")]
		[RefreshSQL("select * from Views.NomenclatureBatches where ID = @ID")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[ObjectType(SystemObjectTypes.NomenclatureBatches)]
		[BizObjectListType(typeof(NomenclatureBatches))]
		[FieldMapping("NomenclatureBatchID", "ID")]
		[DisplayProperty("BatchNumber")]
		[FieldMapping("BatchNumber", "Number")]
		[FieldMapping("BatchComment", "Comment")]
		public LookupFieldProperty NomenclatureBatchID
		{
			// The refresh query selects every column of the batch view, but only Number and
			// Comment are mapped, into BatchNumber and BatchComment. Other columns of that view
			// reach no property of this row.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._nomenclatureBatchID;
			}
		}
		/// <summary>
		/// Серийный номер.
		/// </summary>
		[FieldName("SerialNumberID")]
		[Caption("Fenvolin_LangId_MaterialConsumptionSerialNumberIdentifier")]
		[Description("Fenvolin_LangId_MaterialConsumptionSerialNumberIdentifier")]
		[RefreshSQL("select * from Views.SerialNumbers where ID = @ID")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[ObjectType(SystemObjectTypes.SerialNumbers)]
		[BizObjectListType(typeof(SerialNumbers))]
		[FieldMapping("SerialNumberID", "ID")]
		[DisplayProperty("SerialNumber")]
		[FieldMapping("SerialNumber", "Number")]
		[FieldMapping("SerialNumberComment", "Comment")]
		public LookupFieldProperty SerialNumberID
		{
			// Built like the batch lookup: every column of the serial-number view is read, and
			// only Number and Comment land in SerialNumber and SerialNumberComment.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._serialNumberID;
			}
		}
		/// <summary>
		/// Comment.
		/// </summary>
		[FieldName("Comment")]
		[Caption("Fenvolin_Comment")]
		[Description("Fenvolin_LangId_MaterialConsumptionComment")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public StringFieldProperty Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._comment;
			}
		}
		/// <summary>
		/// Marked required, yet it has no edit access attribute. Its value comes from the
		/// NomenclatureID lookup mapping, so a row without a chosen item cannot satisfy it.
		/// </summary>
		[FieldName("NomenclatureNotation")]
		[Caption("Fenvolin_LangId_NomenclatureNotation")]
		[Description("Fenvolin_LangId_MaterialConsumptionNomenclatureNotation")]
		[IsRequired]
		public StringFieldProperty NomenclatureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._nomenclatureNotation;
			}
		}
		[FieldName("NomenclatureName")]
		[Caption("Fenvolin_LangId_NomenclatureName")]
		[Description("Fenvolin_LangId_MaterialConsumptionNomenclatureName")]
		[IsRequired]
		public StringFieldProperty NomenclatureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._nomenclatureName;
			}
		}
		/// <summary>
		/// This string and the ones below are display columns filled from lookups or from the
		/// loaded data, and none has edit access. MeasureNotation and MeasureName are the two with
		/// no mapping from any lookup in this class.
		/// </summary>
		[FieldName("MeasureNotation")]
		[Description("Fenvolin_LangId_MaterialConsumptionMeasureNotation")]
		[Caption("Fenvolin_LangId_MeasureNotation")]
		public StringFieldProperty MeasureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._measureNotation;
			}
		}
		/// <summary>
		/// Measure name.
		/// </summary>
		[FieldName("MeasureName")]
		[Caption("Fenvolin_LangId_MeasureName")]
		[Description("Fenvolin_LangId_MaterialConsumptionMeasureName")]
		public StringFieldProperty MeasureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._measureName;
			}
		}
		[FieldName("ResourceMeasureNotation")]
		[Description("Fenvolin_LangId_MaterialConsumptionRecipientMeasureNotation")]
		[Caption("Fenvolin_LangId_RecipientMeasureNotation")]
		public StringFieldProperty ResourceMeasureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._resourceMeasureNotation;
			}
		}
		[FieldName("ResourceMeasureName")]
		[Caption("Fenvolin_LangId_MeasureName")]
		[Description("Fenvolin_LangId_MaterialConsumptionMeasureName")]
		public StringFieldProperty ResourceMeasureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._resourceMeasureName;
			}
		}
		/// <summary>
		/// Filled from the batch lookup's Number column, and shown as the NomenclatureBatchID
		/// display value.
		/// </summary>
		[FieldName("BatchNumber")]
		[Caption("Fenvolin_LangId_BatchNumber")]
		[Description("Fenvolin_LangId_MaterialConsumptionBatchNumber")]
		public StringFieldProperty BatchNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._batchNumber;
			}
		}
		/// <summary>
		/// Batch comment.
		/// </summary>
		[FieldName("BatchComment")]
		[Caption("Fenvolin_LangId_BatchComment")]
		[Description("Fenvolin_LangId_MaterialConsumptionBatchComment")]
		public StringFieldProperty BatchComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._batchComment;
			}
		}
		/// <summary>
		/// Filled from the serial-number lookup's Number column, and shown as the SerialNumberID
		/// display value.
		/// </summary>
		[FieldName("SerialNumber")]
		[Description("Fenvolin_LangId_MaterialConsumptionSerialNumber")]
		[Caption("Fenvolin_LangId_SerialNumber")]
		public StringFieldProperty SerialNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._serialNumber;
			}
		}
		/// <summary>
		/// Serial number comment.
		/// </summary>
		[FieldName("SerialNumberComment")]
		[Description("Fenvolin_LangId_MaterialConsumptionSerialNumberComment")]
		[Caption("Fenvolin_LangId_SerialNumberComment")]
		public StringFieldProperty SerialNumberComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					this._serialNumberComment;
			}
		}
	}
}
