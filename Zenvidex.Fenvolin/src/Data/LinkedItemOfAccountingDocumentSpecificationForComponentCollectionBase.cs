/*
 * Models one row that ties a line of an accounting document's specification to a component
 * collection, exposing each column of that row as a field property object owned by the instance.
 * The document lookup drives the rest: choosing a document fills the document's own columns
 * through its field mappings, and on a new row it also clears any specification line chosen
 * before. Until a document is set, the specification line cannot be edited, so a row is filled
 * document first, then line. Supplier and consumer lookups refill their notation and name the same
 * way from the objects view.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;

namespace Zenvidex.Fenvolin.Data;

[ComVisible(false)]
public abstract class LinkedItemOfAccountingDocumentSpecificationForComponentCollectionBase : InventoryObjectLinkedToComponentCollectionBase
{
  /// <summary>
  /// Declared first but built last in the constructor, because its change handler is attached right
  /// after it is created; the other fields here are plain holders with no behaviour of their own in
  /// this class.
  /// </summary>
  private readonly LookupFieldProperty accDocId;
  private readonly StringFieldProperty comment;
  private readonly StringFieldProperty number;
  private readonly DateFieldProperty date;
  private readonly BoolFieldProperty isAccepted;
  /// <summary>
  /// Holds the link type only as an identifier; its readable notation is not looked up from it but
  /// copied in by the document lookup's LinkTypeNotation mapping.
  /// </summary>
  private readonly IdFieldProperty documentLinkTypeId;
  private readonly StringFieldProperty documentLinkTypeNotation;
  /// <summary>
  /// Supplier and consumer types use a residence type property rather than a plain string field.
  /// </summary>
  private readonly ResidenceTypeFieldProperty supplierType;
  private readonly ResidenceTypeFieldProperty consumerType;
  private readonly LookupFieldProperty supplierId;
  private readonly StringFieldProperty supplierNotation;
  private readonly StringFieldProperty supplierName;
  private readonly LookupFieldProperty consumerId;
  private readonly StringFieldProperty consumerNotation;
  private readonly StringFieldProperty consumerName;
  private readonly FloatFieldProperty supplierSum;
  private readonly FloatFieldProperty consumerSum;
  /// <summary>
  /// Identifies the chosen specification line; it is the one field that both the document guard and
  /// the change handler at the end act on.
  /// </summary>
  private readonly LookupFieldProperty accSpecificationId;
  private readonly NomenclatureLookupProperty nomenclatureId;
  private readonly StringFieldProperty nomenclatureNotation;
  private readonly StringFieldProperty nomenclatureName;
  private readonly FloatFieldProperty quantity;
  private readonly CurrencyFieldProperty sum;
  private readonly RegistrationCardLookupProperty regCardId;
  private readonly StringFieldProperty regCardNumber;
  private readonly StringFieldProperty regCardComment;
  private readonly CurrencyFieldProperty regCardCost;
  private readonly StringFieldProperty measureNotation;
  private readonly StringFieldProperty measureName;
  private readonly StringFieldProperty batchNumber;
  private readonly StringFieldProperty batchComment;
  private readonly StringFieldProperty serialNumber;
  private readonly StringFieldProperty serialNumberComment;
  private readonly IntFieldProperty sortOrder;

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected LinkedItemOfAccountingDocumentSpecificationForComponentCollectionBase()
  {
    // Every field property is created with this instance as its owner.
    comment = new StringFieldProperty(this);
    number = new StringFieldProperty(this);
    date = new DateFieldProperty(this);
    isAccepted = new BoolFieldProperty(this);
    documentLinkTypeId = new IdFieldProperty(this);
    documentLinkTypeNotation = new StringFieldProperty(this);
    supplierType = new ResidenceTypeFieldProperty(this);
    consumerType = new ResidenceTypeFieldProperty(this);
    supplierId = new LookupFieldProperty(this);
    supplierNotation = new StringFieldProperty(this);
    supplierName = new StringFieldProperty(this);
    consumerId = new LookupFieldProperty(this);
    consumerNotation = new StringFieldProperty(this);
    consumerName = new StringFieldProperty(this);
    supplierSum = new FloatFieldProperty(this);
    consumerSum = new FloatFieldProperty(this);
    accSpecificationId = new LookupFieldProperty(this);
    // Must be assigned before the next line, because the AccDocID getter returns this field and
    // subscribing through a null reference would throw.
    this.accDocId = new LookupFieldProperty(this);
    // From here on every event on the document lookup reaches AccDocID_EventHandler, which resets
    // the specification line of new rows.
    AccDocID.EventHandler += new EventHandler<PropertyEventArgs>(AccDocID_EventHandler);
    nomenclatureId = new NomenclatureLookupProperty(this);
    nomenclatureNotation = new StringFieldProperty(this);
    nomenclatureName = new StringFieldProperty(this);
    quantity = new FloatFieldProperty(this);
    sum = new CurrencyFieldProperty(this);
    regCardId = new RegistrationCardLookupProperty(this);
    regCardNumber = new StringFieldProperty(this);
    regCardComment = new StringFieldProperty(this);
    regCardCost = new CurrencyFieldProperty(this);
    measureNotation = new StringFieldProperty(this);
    measureName = new StringFieldProperty(this);
    batchNumber = new StringFieldProperty(this);
    batchComment = new StringFieldProperty(this);
    serialNumber = new StringFieldProperty(this);
    serialNumberComment = new StringFieldProperty(this);
    sortOrder = new IntFieldProperty(this);
  }

  /// <summary>
  /// Picking a document runs the refresh query against Views.AccDocs for that ID, and each mapping
  /// copies a column of the result, named on the right, into this row's field named on the left, so
  /// Number, Date, Comment, IsAccepted, sums, supplier, consumer and link type notation all follow
  /// the document. The property is required, marked as a key, shown by its Number and declared with
  /// Insert access.
  /// </summary>
  [Caption("Vogbit_LangId_AccountingDocumentIdentifier")]
  [ObjectType(SystemObjectTypes.AccountingDocuments)]
  [RefreshSQL("select * from Views.AccDocs where ID = @ID")]
  [PropertyAccess(PropertyAccess.Insert)]
  [DisplayProperty("Number")]
  [FieldName("AccDocID")]
  [BizObjectListType(typeof (AccountingDocuments))]
  [IsRequired]
  [IsKeyProperty]
  [FieldMapping("AccDocID", "ID")]
  [FieldMapping("ConsumerSum", "ConsumerSum")]
  [FieldMapping("SupplierName", "SupplierName")]
  [FieldMapping("SupplierNotation", "SupplierNotation")]
  [FieldMapping("ConsumerID", "ConsumerID")]
  [FieldMapping("SupplierSum", "SupplierSum")]
  [FieldMapping("ConsumerName", "ConsumerName")]
  [FieldMapping("ConsumerNotation", "ConsumerNotation")]
  [FieldMapping("Date", "Date")]
  [FieldMapping("Comment", "Comment")]
  [FieldMapping("Number", "Number")]
  [FieldMapping("IsAccepted", "IsAccepted")]
  [FieldMapping("SupplierID", "SupplierID")]
  [FieldMapping("DocumentLinkTypeNotation", "LinkTypeNotation")]
  [Description("Vogbit_LangId_AccountingDocumentIdentifier")]
  public LookupFieldProperty AccDocID
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => accDocId;
  }

  /// <summary>
  /// Takes the caption role, so the document comment serves as the row's readable caption.
  /// </summary>
  [FieldName("Comment")]
  [Caption("Vogbit_Comment")]
  [PropertyRole(PropertyRole.Caption)]
  [Description("Vogbit_AccountingDocuments_AccountingDocumentCommentDescription")]
  public StringFieldProperty Comment
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => comment;
  }

  /// <summary>
  /// Takes the notation role and is also the value the document lookup displays.
  /// </summary>
  [PropertyRole(PropertyRole.Notation)]
  [FieldName("Number")]
  [Caption("Vogbit_Number")]
  [Description("Vogbit_AccountingDocuments_AccountingDocumentNumberDescription")]
  public StringFieldProperty Number
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => number;
  }

  [Caption("Vogbit_Date")]
  [FieldName("Date")]
  [Description("Vogbit_AccountingDocuments_AccountingDocumentDateDescription")]
  public DateFieldProperty Date
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => date;
  }

  /// <summary>
  /// Defaults to false until the document mapping copies the document's own IsAccepted value.
  /// </summary>
  [FieldName("IsAccepted")]
  [Description("Vogbit_AccountingDocuments_AccountingDocumentIsAcceptDescription")]
  [Caption("Vogbit_AccountingDocuments_Accept")]
  [DefaultValue(false)]
  public BoolFieldProperty IsAccepted
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => isAccepted;
  }

  [FieldName("DocumentLinkTypeID")]
  [ObjectType(SystemObjectTypes.LinkTypes)]
  [Caption("Vogbit_LinkedObjects_LinkTypeIdentifierDescription")]
  [Description("Vogbit_LinkedObjects_LinkTypeIdentifierDescription")]
  public IdFieldProperty DocumentLinkTypeID
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => documentLinkTypeId;
  }

  [FieldName("DocumentLinkTypeNotation")]
  [Caption("Vogbit_LinkedObjects_LinkType")]
  [Description("Vogbit_LinkedObjects_LinkTypeNameDescription")]
  public StringFieldProperty DocumentLinkTypeNotation
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => documentLinkTypeNotation;
  }

  /// <summary>
  /// Supplier and consumer types both default to the code D; no mapping on the document lookup sets
  /// them.
  /// </summary>
  [FieldName("SupplierType")]
  [DefaultValue("D")]
  [Caption("Vogbit_AccountingDocuments_SupplierType")]
  [Description("Vogbit_AccountingDocuments_SupplierTypeDescription")]
  public ResidenceTypeFieldProperty SupplierType
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => supplierType;
  }

  [FieldName("ConsumerType")]
  [DefaultValue("D")]
  [Caption("Vogbit_AccountingDocuments_ConsumerType")]
  [Description("Vogbit_AccountingDocuments_ConsumerTypeDescription")]
  public ResidenceTypeFieldProperty ConsumerType
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => consumerType;
  }

  /// <summary>
  /// Choosing a supplier queries Views.Objects by ID for Notation and Name, which the mappings
  /// write into SupplierNotation and SupplierName; the same two fields are also overwritten
  /// whenever a document is chosen.
  /// </summary>
  [FieldMapping("SupplierNotation", "Notation")]
  [FieldMapping("SupplierName", "Name")]
  [FieldMapping("SupplierID", "ID")]
  [ObjectType(SystemObjectTypes.Objects)]
  [RefreshSQL("select Notation, Name from Views.Objects where id = @ID")]
  [DisplayProperty("SupplierNotation")]
  [FieldName("SupplierID")]
  [Caption("Vogbit_AccountingDocuments_SupplierIdentifier")]
  [Description("Vogbit_AccountingDocuments_SupplierIdentifierDescription")]
  public LookupFieldProperty SupplierID
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => supplierId;
  }

  [Caption("Vogbit_AccountingDocuments_SupplierNotation")]
  [Description("Vogbit_AccountingDocuments_SupplierNotationDescription")]
  [FieldName("SupplierNotation")]
  public StringFieldProperty SupplierNotation
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => supplierNotation;
  }

  [FieldName("SupplierName")]
  [Caption("Vogbit_AccountingDocuments_SupplierName")]
  [Description("Vogbit_AccountingDocuments_SupplierNameDescription")]
  public StringFieldProperty SupplierName
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => supplierName;
  }

  /// <summary>
  /// Mirrors SupplierID: the lookup fills ConsumerNotation and ConsumerName from Views.Objects and
  /// displays the notation.
  /// </summary>
  [FieldMapping("ConsumerName", "Name")]
  [FieldMapping("ConsumerID", "ID")]
  [FieldName("ConsumerID")]
  [Caption("Vogbit_AccountingDocuments_ConsumerIdentifier")]
  [FieldMapping("ConsumerNotation", "Notation")]
  [Description("Vogbit_AccountingDocuments_ConsumerIdentifierDescription")]
  [DisplayProperty("ConsumerNotation")]
  [ObjectType(SystemObjectTypes.Objects)]
  [RefreshSQL("select Notation, Name from Views.Objects where id = @ID")]
  public LookupFieldProperty ConsumerID
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => consumerId;
  }

  [FieldName("ConsumerNotation")]
  [Caption("Vogbit_AccountingDocuments_ConsumerNotation")]
  [Description("Vogbit_AccountingDocuments_ConsumerNotationDescription")]
  public StringFieldProperty ConsumerNotation
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => consumerNotation;
  }

  [FieldName("ConsumerName")]
  [Caption("Vogbit_AccountingDocuments_ConsumerName")]
  [Description("Vogbit_AccountingDocuments_ConsumerNameDescription")]
  public StringFieldProperty ConsumerName
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => consumerName;
  }

  /// <summary>
  /// SupplierSum and ConsumerSum are float fields filled from the document, kept apart from the
  /// line's currency Sum below.
  /// </summary>
  [Caption("Vogbit_AccountingDocuments_SupplierSum")]
  [FieldName("SupplierSum")]
  [Description("Vogbit_AccountingDocuments_SupplierDocumentSumDescription")]
  public FloatFieldProperty SupplierSum
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => supplierSum;
  }

  [Description("Vogbit_BaseAccountingDocuments_ConsumerDocumentSum")]
  [Caption("Vogbit_BaseAccountingDocuments_ConsumerSum")]
  [FieldName("ConsumerSum")]
  public FloatFieldProperty ConsumerSum
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => consumerSum;
  }

  /// <summary>
  /// Virtual so a derived row can redeclare the specification lookup with its own attributes; here
  /// it carries only its field name, and its editing and reset are governed by the two methods at
  /// the end.
  /// </summary>
  [FieldName("AccSpecificationID")]
  public virtual LookupFieldProperty AccSpecificationID
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => accSpecificationId;
  }

  /// <summary>
  /// The nomenclature lookup has its own property type; notation and name beside it are plain
  /// string values with no mapping declared here.
  /// </summary>
  [Caption("Vogbit_NomenclatureIdentifier")]
  [FieldName("NomenclatureId")]
  [Description("Vogbit_AccountingSpecifications_NomenclatureIdentifierDescription")]
  public NomenclatureLookupProperty NomenclatureID
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => nomenclatureId;
  }

  [Caption("Vogbit_AccountingSpecifications_NomenclatureNotation")]
  [FieldName("NomenclatureNotation")]
  [Description("Vogbit_AccountingSpecifications_NomenclatureNotationDescription")]
  public StringFieldProperty NomenclatureNotation
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => nomenclatureNotation;
  }

  [FieldName("NomenclatureName")]
  [Caption("Vogbit_AccountingSpecifications_NomenclatureName")]
  [Description("Vogbit_AccountingSpecifications_NomenclatureNameDescription")]
  public StringFieldProperty NomenclatureName
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => nomenclatureName;
  }

  /// <summary>
  /// Quantity of the line defaults to zero, as does Sum.
  /// </summary>
  [FieldName("Quantity")]
  [DefaultValue(0)]
  [Caption("Vogbit_AccountingSpecifications_Quantity")]
  [Description("Vogbit_AccountingSpecifications_QuantityDescription")]
  public FloatFieldProperty Quantity
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => quantity;
  }

  [FieldName("Sum")]
  [Caption("Vogbit_AccountingSpecifications_Sum")]
  [Description("Vogbit_AccountingSpecifications_SumDescription")]
  [DefaultValue(0)]
  public CurrencyFieldProperty Sum
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => sum;
  }

  /// <summary>
  /// The registration card lookup has its own property type; the card's number, comment, cost,
  /// measure, batch and serial fields sit beside it as plain values with no mapping declared in
  /// this class.
  /// </summary>
  [FieldName("RegCardID")]
  [Caption("Vogbit_AccountingSpecifications_RegistrationCardIdentifier")]
  [Description("Vogbit_AccountingSpecifications_ConsumerRegistrationCardIdentifierDescription")]
  public RegistrationCardLookupProperty RegCardID
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => regCardId;
  }

  [FieldName("RegCardNumber")]
  [Caption("Vogbit_AccountingSpecifications_RegistrationCardNumber")]
  [Description("Vogbit_AccountingSpecifications_RegistrationCardNumberDescription")]
  public StringFieldProperty RegCardNumber
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => regCardNumber;
  }

  [Description("Vogbit_AccountingSpecifications_RegistrationCardCommentDescription")]
  [Caption("Vogbit_AccountingSpecifications_RegistrationCardComment")]
  [FieldName("RegCardComment")]
  public StringFieldProperty RegCardComment
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => regCardComment;
  }

  [Caption("Vogbit_AccountingSpecifications_RegistrationCardCost")]
  [FieldName("RegCardCost")]
  [Description("Vogbit_AccountingSpecifications_RegistrationCardCostDescription")]
  public CurrencyFieldProperty RegCardCost
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => regCardCost;
  }

  [Description("Vogbit_AccountingSpecifications_RegistrationCardMeasureNotationDescription")]
  [FieldName("MeasureNotation")]
  [Caption("Vogbit_AccountingSpecifications_RegistrationCardMeasureNotation")]
  public StringFieldProperty MeasureNotation
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => measureNotation;
  }

  [Caption("Vogbit_AccountingSpecifications_RegistrationCardMeasureName")]
  [Description("Vogbit_AccountingSpecifications_RegistrationCardMeasureNameDescription")]
  [FieldName("MeasureName")]
  public StringFieldProperty MeasureName
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => measureName;
  }

  [FieldName("BatchNumber")]
  [Caption("Vogbit_AccountingSpecifications_RegistrationCardPartyNumber")]
  [Description("Vogbit_AccountingSpecifications_RegistrationCardPartyNumberDescription")]
  public StringFieldProperty BatchNumber
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => batchNumber;
  }

  [Caption("Vogbit_AccountingSpecifications_RegistrationCardBatchComment")]
  [FieldName("BatchComment")]
  [Description("Vogbit_AccountingSpecifications_RegistrationCardPartyCommentDescription")]
  public StringFieldProperty BatchComment
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => batchComment;
  }

  [FieldName("SerialNumber")]
  [Caption("Vogbit_AccountingSpecifications_RegistrationCardSerialNumber")]
  [Description("Vogbit_AccountingSpecifications_RegistrationCardSerialNumberDescription")]
  public StringFieldProperty SerialNumber
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => serialNumber;
  }

  [Description("Vogbit_AccountingSpecifications_RegistrationCardSerialNumberCommentDescription")]
  [FieldName("SerialNumberComment")]
  [Caption("Vogbit_AccountingSpecifications_RegistrationCardSerialNumberComment")]
  public StringFieldProperty SerialNumberComment
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => serialNumberComment;
  }

  /// <summary>
  /// Holds the row's position within its list through the order number role.
  /// </summary>
  [PropertyRole(PropertyRole.OrderNumber)]
  [FieldName("SortOrder")]
  [Description("Vogbit_LangId_SortOrder")]
  [Caption("Vogbit_AccountingSpecifications_SortOrder")]
  public IntFieldProperty SortOrder
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => sortOrder;
  }

  /// <summary>
  /// Adds one rule ahead of the base rules: while no document is chosen, the specification line is
  /// read-only whatever allow says. For example, with AccDocID null and allow true, a call for
  /// AccSpecificationID returns false; once a document is set, the same call returns whatever the
  /// base returns. All other properties go straight to the base.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
  {
    if (prop == AccSpecificationID && AccDocID.IsNull)
      return false;
    return base.InternalPropAllowEdit(prop, allow);
  }

  /// <summary>
  /// Runs for every event on the document lookup but acts only on Changed events of new rows, so a
  /// row that is not new keeps its specification line when its document changes. For a new row it
  /// clears the chosen line and empties its list, so a line picked under one document cannot stay
  /// attached after switching to another.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  private void AccDocID_EventHandler(object sender, PropertyEventArgs e)
  {
    if (e.EventType != PropertyEventType.Changed || !IsNewItem)
      return;
    // The value is nulled first and the list of choices dropped next; both are needed so that
    // neither the stored line nor the offered lines still belong to the previous document.
    AccSpecificationID.DirectSetNull();
    AccSpecificationID.ClearBizObjectList();
  }
}
