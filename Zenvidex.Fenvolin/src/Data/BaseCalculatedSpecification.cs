/*
 * Holds the items of one calculated specification and decides once per open whether the list is
 * accepted and therefore locked. OpenInternal reads the flag before the base open, and CanEdit,
 * CanInsert and CanDelete all refuse while it is set. Created supplies the insert, update and
 * delete statements that persist items to Data.VogbitFolderAObjectsCalc.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;

	
	
	[ComVisible(false)]
	[ObjectType(SystemObjectTypes.CalculatedSpecification)]
	public abstract class BaseCalculatedSpecification : BaseObjectList<CalculatedSpecificationItem>
	{
		/// <summary>
		/// Cached acceptance state, refreshed on each open; read it through IsAccepted so that an
		/// unopened list opens first.
		/// </summary>
		private bool _isAccepted;
		
		#region Override
		protected override void OpenInternal()
		{
			this._isAccepted = this.InternalGetAcceptValues();
			base.OpenInternal();
		}

		protected override void Created()
		{
			base.Created();
			// On insert, the item's ClDocID goes to FolderID and its ID to AObjectCalcID. The
			// update also writes ClDocID to FolderID and matches rows on ID, the same key the
			// delete uses.
			this.InsertSQL = "\r\nINSERT INTO Data.VogbitFolderAObjectsCalc (\r\nFolderID,\r\nAObjectCalcID,\r\nQuantity,\r\nMeasureID,\r\nNomenclatureNotation,\r\nNomenclatureName,\r\nMeasureNotation,\r\nCost,\r\nCurrencyID,\r\nSum,\r\nPrecCost,\r\nPrecQuantity,\r\nPrecSum,\r\nComment,\r\nSortOrder,\r\nSaleCodeValue,\r\nTransportationType,\r\nAssetType,\r\nNomenclatureID,\r\nPlanSpecificationItemID,\r\nSpecificationItemID,\r\nFOjbectSpecificationID,\r\nFolderFObjectID,\r\nSerialNumberID,\r\nSerialNumberComment,\r\nSerialNumber,\r\nNomenclatureBatchID,\r\nBatchNumber,\r\nBatchComment\r\n)\r\nVALUES (\r\n@ClDocID,\r\n@ID,\r\n@Quantity,\r\n@MeasureID,\r\n@NomenclatureNotation,\r\n@NomenclatureName,\r\n@MeasureNotation,\r\n@Cost,\r\n@CurrencyID,\r\n@Sum,\r\n@PrecCost,\r\n@PrecQuantity,\r\n@PrecSum,\r\n@Comment,\r\n@SortOrder,\r\n@SaleCodeValue,\r\n@TransportationType,\r\n@AssetType,\r\n@NomenclatureID,\r\n@PlanSpecificationItemID,\r\n@SpecificationItemID,\r\n@FOjbectSpecificationID,\r\n@FolderFObjectID,\r\n@SerialNumberID,\r\n@SerialNumberComment,\r\n@SerialNumber,\r\n@NomenclatureBatchID,\r\n@BatchNumber,\r\n@BatchComment\r\n)\r\n";
			this.UpdateSQL = "\r\nUPDATE Data.VogbitFolderAObjectsCalc\r\nSET\r\nFolderID = @ClDocID,\r\nQuantity = @Quantity,\r\nMeasureID = @MeasureID,\r\nNomenclatureNotation = @NomenclatureNotation,\r\nNomenclatureName = @NomenclatureName,\r\nMeasureNotation = @MeasureNotation,\r\nCost = @Cost,\r\nCurrencyID = @CurrencyID,\r\nSum = @Sum,\r\nPrecCost = @PrecCost,\r\nPrecQuantity = @PrecQuantity,\r\nPrecSum = @PrecSum,\r\nComment = @Comment,\r\nSortOrder = @SortOrder,\r\nSaleCodeValue = @SaleCodeValue,\r\nTransportationType = @TransportationType,\r\nAssetType = @AssetType,\r\nNomenclatureID = @NomenclatureID,\r\nPlanSpecificationItemID = @PlanSpecificationItemID,\r\nSpecificationItemID = @SpecificationItemID,\r\nFOjbectSpecificationID = @FOjbectSpecificationID,\r\nFolderFObjectID = @FolderFObjectID,\r\nSerialNumberID = @SerialNumberID,\r\nSerialNumberComment = @SerialNumberComment,\r\nSerialNumber = @SerialNumber,\r\nNomenclatureBatchID = @NomenclatureBatchID,\r\nBatchNumber = @BatchNumber,\r\nBatchComment = @BatchComment\r\nWHERE (ID = @ID)\r\n\r\n";
			this.DeleteSQL = "\r\nDELETE FROM Data.VogbitFolderAObjectsCalc\r\nWHERE (ID = @ID)";
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// The default reports accepted, so a list relying on this base behaviour refuses edit,
		/// insert and delete. A derived list can override it to supply the actual state.
		/// </summary>
		protected internal virtual bool InternalGetAcceptValues()
		{
			return true;
		}
		#endregion

		#region Private properties
		/// <summary>
		/// Opening on demand keeps the Can* checks valid before the list has been opened, since
		/// _isAccepted is set only in OpenInternal.
		/// </summary>
		private bool IsAccepted
		{
			get
			{
				if (!IsActive)
					Open();
				return _isAccepted;
			}
		}
		#endregion
		
		#region Override properties
		/// <summary>
		/// Acceptance is checked first, so an accepted list refuses deletion whatever the base
		/// class allows.
		/// </summary>
		public override bool CanDelete => !IsAccepted && base.CanDelete;
		public override bool CanEdit => !IsAccepted && base.CanEdit;
		public override bool CanInsert => !IsAccepted && base.CanInsert;
		#endregion
		
		#region Public properties
		/// <summary>
		/// Typed accessors for the item property definitions, looked up by name. SortOrder and
		/// Comment are cast to FieldPropertyDef, so those names must map to field definitions or
		/// the cast throws.
		/// </summary>
		public FieldPropertyDef SortOrder => (FieldPropertyDef)PropertyDefs["SortOrder"];
		public FieldPropertyDef Comment => (FieldPropertyDef)PropertyDefs["Comment"];
		public PropertyDef ClDocID => this.PropertyDefs["ClDocID"];
		public PropertyDef NomenclatureID => this.PropertyDefs["NomenclatureID"];
		public PropertyDef Quantity => this.PropertyDefs["Quantity"];
		public PropertyDef MeasureID => this.PropertyDefs["MeasureID"];
		public PropertyDef Cost => this.PropertyDefs["Cost"];
		public PropertyDef Sum => this.PropertyDefs["Sum"];
		public PropertyDef NomenclatureNotation => this.PropertyDefs["NomenclatureNotation"];
		public PropertyDef NomenclatureName => this.PropertyDefs["NomenclatureName"];
		public PropertyDef MeasureNotation => this.PropertyDefs["MeasureNotation"];
		public PropertyDef SerialNumberID => this.PropertyDefs["SerialNumberID"];
		public PropertyDef SerialNumber => this.PropertyDefs["SerialNumber"];
		public PropertyDef SerialNumberComment => this.PropertyDefs["SerialNumberComment"];
		public PropertyDef NomenclatureBatchID => this.PropertyDefs["NomenclatureBatchID"];
		public PropertyDef BatchNumber => this.PropertyDefs["BatchNumber"];
		public PropertyDef BatchComment => this.PropertyDefs["BatchComment"];
		#endregion
	}
}
