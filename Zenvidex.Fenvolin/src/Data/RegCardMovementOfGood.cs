/*
 * Describes one goods-movement row for a registration card. The row holds the accounting document
 * and its number, the operation, the date, the supplier and consumer, and the quantity and sum
 * placed into and removed from stock. Each value lives in a field-property object that the
 * constructor creates once, with this row as its owner, and that a read-only getter exposes.
 * Attributes on the getters carry the field name, caption key, required flag and referenced object
 * type. RegCardMovementOfGoods lists these rows and exposes a definition for each field under the
 * same name.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	[Caption("Fenvolin_RegistrationCards_SingleMovementbyRegistrationCard")]
	public sealed class RegCardMovementOfGood : DataObject, IRegCardMovementOfGood
	{
		/// <summary>
		/// Every field property is built here and handed this instance. The backing fields are
		/// readonly, so this is the only place they can be assigned. A new field therefore needs
		/// both a line here and a readonly field below; without the line here, its getter returns
		/// null.
		/// </summary>
		public RegCardMovementOfGood()
		{
			_accDocId = new IdFieldProperty(this);
			_accSpecId = new IdFieldProperty(this);
			_regCardId = new IdFieldProperty(this);
			_operation = new StringFieldProperty(this);
			_regCardNumber = new StringFieldProperty(this);
			_date = new DateFieldProperty(this);
			_accDocNumber = new StringFieldProperty(this);
			_supplierId = new IdFieldProperty(this);
			_supplierName = new StringFieldProperty(this);
			_consumerId = new IdFieldProperty(this);
			_consumerName = new StringFieldProperty(this);
			_stockPlacementQuantity = new FloatFieldProperty(this);
			_stockPlacementSum = new FloatFieldProperty(this);
			_stockRemovalQuantity = new FloatFieldProperty(this);
			_stockRemovalSum = new FloatFieldProperty(this);
		}

		/// <summary>
		/// AccDocID is the only field marked with the ID property role, and it references
		/// accounting documents. RegCardID, the value the list filters on, only references
		/// registration cards and is not the row's ID role.
		/// </summary>
		[ObjectType(SystemObjectTypes.AccountingDocuments)]
		[IsRequired]
		[PropertyRole(PropertyRole.ID)]
		[Caption("Fenvolin_LangId_AccountingDocumentIdentifier")]
		[FieldName("AccDocID")]
		public IdFieldProperty AccDocID => _accDocId;

		[ObjectType(SystemObjectTypes.Objects)]
		[IsRequired]
		[Caption("Fenvolin_AccountingSpecifications_WarehouseIdentifier")]
		[FieldName("AccSpecID")]
		public IdFieldProperty AccSpecID => _accSpecId;

		[FieldName("RegCardID")]
		[ObjectType(SystemObjectTypes.RegistrationCards)]
		[IsRequired]
		[Caption("Fenvolin_RegCardMovementOfGoods_RegistrationCardIdentifier")]
		public IdFieldProperty RegCardID => _regCardId;

		[FieldName("Operation")]
		[Caption("Fenvolin_RegCardMovementOfGoods_MovementOfGoodsOperation")]
		[IsRequired]
		public StringFieldProperty Operation => _operation;

		[FieldName("RegCardNumber")]
		[Caption("Fenvolin_RegCardMovementOfGoods_RegistartionCardNumber")]
		public StringFieldProperty RegCardNumber => _regCardNumber;

		[FieldName("Date")]
		[IsRequired]
		[Caption("Fenvolin_Data")]
		public DateFieldProperty Date => _date;

		[FieldName("AccDocNumber")]
		[IsRequired]
		[Caption("Fenvolin_RegCardMovementOfGoods_AccountingDocumentNumber")]
		public StringFieldProperty AccDocNumber => _accDocNumber;

		/// <summary>
		/// Supplier and consumer each come as an identifier that references the general objects
		/// type, plus a separate name string. Neither side carries IsRequired, unlike the document,
		/// card, operation, number and date fields, so a row may have either one empty.
		/// </summary>
		[Caption("Fenvolin_AccountingDocuments_SupplierIdentifier")]
		[ObjectType(SystemObjectTypes.Objects)]
		[FieldName("SupplierID")]
		public IdFieldProperty SupplierID => _supplierId;

		[FieldName("SupplierName")]
		[Caption("Fenvolin_AccountingDocuments_SupplierName")]
		public StringFieldProperty SupplierName => _supplierName;

		[FieldName("ConsumerID")]
		[Caption("Fenvolin_AccountingDocuments_ConsumerIdentifier")]
		[ObjectType(SystemObjectTypes.Objects)]
		public IdFieldProperty ConsumerID => _consumerId;

		[FieldName("ConsumerName")]
		[Caption("Fenvolin_AccountingDocuments_ConsumerName")]
		public StringFieldProperty ConsumerName => _consumerName;

		/// <summary>
		/// Placement and removal are kept as separate quantity and sum pairs rather than as one
		/// signed value. All four are float field properties without IsRequired.
		/// </summary>
		[FieldName("StockPlacementQuantity")]
		[Caption("Fenvolin_RegCardMovementOfGoods_StockPlacementQuantity")]
		public FloatFieldProperty StockPlacementQuantity => _stockPlacementQuantity;

		[FieldName("StockPlacementSum")]
		[Caption("Fenvolin_RegCardMovementOfGoods_StockPlacementSum")]
		public FloatFieldProperty StockPlacementSum => _stockPlacementSum;

		[Caption("Fenvolin_RegCardMovementOfGoods_StockRemovalQuantity")]
		[FieldName("StockRemovalQuantity")]
		public FloatFieldProperty StockRemovalQuantity => _stockRemovalQuantity;

		[Caption("Fenvolin_RegCardMovementOfGoods_StockRemovalSum")]
		[FieldName("StockRemovalSum")]
		public FloatFieldProperty StockRemovalSum => _stockRemovalSum;

		private readonly IdFieldProperty _accDocId;

		private readonly IdFieldProperty _accSpecId;

		private readonly IdFieldProperty _regCardId;

		private readonly StringFieldProperty _operation;

		private readonly StringFieldProperty _regCardNumber;

		private readonly DateFieldProperty _date;

		private readonly StringFieldProperty _accDocNumber;

		private readonly IdFieldProperty _supplierId;

		private readonly StringFieldProperty _supplierName;

		private readonly IdFieldProperty _consumerId;

		private readonly StringFieldProperty _consumerName;

		private readonly FloatFieldProperty _stockPlacementQuantity;

		private readonly FloatFieldProperty _stockPlacementSum;

		private readonly FloatFieldProperty _stockRemovalQuantity;

		private readonly FloatFieldProperty _stockRemovalSum;
	}
}
