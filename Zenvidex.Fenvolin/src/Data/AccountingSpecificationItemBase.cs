/*
 * Shared base for document line items. Each column is a field-property object created in the
 * constructor and exposed through a read-only property whose attributes map it to a database
 * field. When a line is new, initialization copies the counterparty from the owner. If the owner
 * carries a positive SerialNumberId parameter, it also prefills the item and quantity, and edit
 * checks then lock the item. A handler passes the item and counterparty into any registration-card
 * list created for the lookup. Move reorders saved lines through stored procedures and refreshes
 * the owner, but only after AllowMove accepts the direction.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data {
  [ComVisible(false)]
  public abstract class AccountingSpecificationItemBase : BaseObject, ISupportOrdering {

    /// <summary>
    /// Supplied by each derived line type; InitializeInternal stores the result in CounteragentType
    /// for new lines only.
    /// </summary>
    protected abstract Boolean SpecKind();

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected AccountingSpecificationItemBase() {
      // Every field property is created here with this line as its owner. The getters below only
      // return these instances and never replace them, so they are usable as soon as construction
      // ends.
      _accDocID = new LongFieldProperty(this);
      _nomenclatureID = new NomenclatureLookupProperty(this);
      _nomenclatureNotation = new StringFieldProperty(this);
      _nomenclatureName = new StringFieldProperty(this);
      _quantity = new FloatFieldProperty(this);
      _sum = new CurrencyFieldProperty(this);
      _comment = new StringFieldProperty(this);
      _regCardID = new LookupFieldProperty(this);
      // This subscription is what makes RegCardEventHandler run, so every list created for the
      // RegCardID lookup gets the item and counterparty parameters filled in.
      _regCardID.EventHandler += new EventHandler<PropertyEventArgs>(RegCardEventHandler);
      _regCardNumber = new StringFieldProperty(this);
      _regCardComment = new StringFieldProperty(this);
      _regCardCost = new CurrencyFieldProperty(this);
      _measureNotation = new StringFieldProperty(this);
      _measureName = new StringFieldProperty(this);
      _batchNumber = new StringFieldProperty(this);
      _batchComment = new StringFieldProperty(this);
      _serialNumber = new StringFieldProperty(this);
      _serialNumberComment = new StringFieldProperty(this);
      _counteragentID = new IdFieldProperty(this);
      _sortOrder = new IntFieldProperty(this);
      _counteragentType = new BoolFieldProperty(this);
    }


    private readonly LongFieldProperty _accDocID;



    [FieldName("AccDocID")]
    [PropertyRoleAttribute(PropertyRole.OwnerID)]
    [Caption("Vogbit_AccountingSpecifications_AccountingDocumentIdentifier")]
    [Description("Vogbit_AccountingSpecifications_AccountingDocumentIdentifierDescription")]
    [BindParam("@AccDocID")]
    [IsKeyProperty]
    [IsRequired]
    public LongFieldProperty AccDocID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _accDocID;
      }
    }


    private readonly NomenclatureLookupProperty _nomenclatureID;
    
    
    
    /// <summary>
    /// Access is limited to Insert, so the item is chosen when the line is created.
    /// InternalPropAllowEdit also locks it whenever the owner has a serial number preset.
    /// </summary>
    [FieldName("NomenclatureId")]
    [PropertyAccessAttribute(PropertyAccess.Insert)]
    [Description("Vogbit_AccountingSpecifications_NomenclatureIdentifierDescription")]
    [Caption("Vogbit_NomenclatureIdentifier")]
    [IsRequired]
    public NomenclatureLookupProperty NomenclatureID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _nomenclatureID;
      }
    }


    private readonly StringFieldProperty _nomenclatureNotation;
    
    
    
    [FieldName("NomenclatureNotation")]
    [Caption("Vogbit_AccountingSpecifications_NomenclatureNotation")]
    [Description("Vogbit_AccountingSpecifications_NomenclatureNotationDescription")]
    [IsRequired]
    public StringFieldProperty NomenclatureNotation {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _nomenclatureNotation;
      }
    }


    private readonly StringFieldProperty _nomenclatureName;
    
    
    
    [FieldName("NomenclatureName")]
    [Caption("Vogbit_AccountingSpecifications_NomenclatureName")]
    [Description("Vogbit_AccountingSpecifications_NomenclatureNameDescription")]
    public StringFieldProperty NomenclatureName {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _nomenclatureName;
      }
    }


    private readonly FloatFieldProperty _quantity;
    
    
    
    /// <summary>
    /// Starts at 0 and stays editable after insert. For a new line created for a serial number,
    /// InitializeInternal overwrites it with that serial number's quantity.
    /// </summary>
    [DefaultValue(0)]
    [FieldName("Quantity")]
    [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
    [Description("Vogbit_AccountingSpecifications_QuantityDescription")]
    [Caption("Vogbit_AccountingSpecifications_Quantity")]
    [IsRequired]
    public FloatFieldProperty Quantity {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _quantity;
      }
    }


    private readonly CurrencyFieldProperty _sum;
    
    
    
    [FieldName("Sum")]
    [DefaultValue(0)]
    [Description("Vogbit_AccountingSpecifications_SumDescription")]
    [Caption("Vogbit_AccountingSpecifications_Sum")]
    public CurrencyFieldProperty Sum {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _sum;
      }
    }


    private readonly StringFieldProperty _comment;
    
    
    
    [FieldName("Comment")]
    [Caption("Vogbit_Comment")]
    [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
    [Description("Vogbit_Comment")]
    public StringFieldProperty Comment {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _comment;
      }
    }


    private readonly LookupFieldProperty _regCardID;
    
    
    
    /// <summary>
    /// Each mapping pairs a field of this line with a column of the registration-card view, for
    /// example RegCardNumber with Number and BatchNumber with NomenclatureBatchNumber. Picking a
    /// card therefore fills the card, measure, batch and serial fields below. RefreshSQL re-reads
    /// the card row by its ID.
    /// </summary>
    [FieldMappingAttribute("RegCardComment", "Comment")]
    [FieldMappingAttribute("MeasureName", "MeasureName")]
    [FieldName("RegCardID")]
    [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
    [FieldMappingAttribute("BatchNumber", "NomenclatureBatchNumber")]
    [FieldMappingAttribute("RegCardCost", "Cost")]
    [FieldMappingAttribute("BatchComment", "NomenclatureBatchComment")]
    [DisplayProperty("RegCardNumber")]
    [FieldMappingAttribute("RegCardNumber", "Number")]
    [ObjectType(SystemObjectTypes.RegistrationCards)]
    [FieldMappingAttribute("SerialNumberComment", "SerialNumberComment")]
    [Caption("Vogbit_AccountingSpecifications_RegistrationCardIdentifier")]
    [FieldMappingAttribute("SerialNumber", "SerialNumberNumber")]
    [FieldMappingAttribute("MeasureNotation", "MeasureNotation")]
    [FieldMappingAttribute("RegCardID", "ID")]
    [RefreshSQL("select * from Views.RegCards where ID = @ID")]
    [BizObjectListType(typeof(RegistrationCards))]
    [Description("Vogbit_AccountingSpecifications_ConsumerRegistrationCardIdentifierDescription")]
    public LookupFieldProperty RegCardID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _regCardID;
      }
    }


    private readonly StringFieldProperty _regCardNumber;
    
    
    
    [FieldName("RegCardNumber")]
    [Caption("Vogbit_AccountingSpecifications_RegistrationCardNumber")]
    [Description("Vogbit_AccountingSpecifications_RegistrationCardNumberDescription")]
    public StringFieldProperty RegCardNumber {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _regCardNumber;
      }
    }


    private readonly StringFieldProperty _regCardComment;
    
    
    
    [FieldName("RegCardComment")]
    [Caption("Vogbit_AccountingSpecifications_RegistrationCardComment")]
    [Description("Vogbit_AccountingSpecifications_RegistrationCardCommentDescription")]
    public StringFieldProperty RegCardComment {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _regCardComment;
      }
    }


    private readonly CurrencyFieldProperty _regCardCost;
    
    
    
    [FieldName("RegCardCost")]
    [Caption("Vogbit_AccountingSpecifications_RegistrationCardCost")]
    [Description("Vogbit_AccountingSpecifications_RegistrationCardCostDescription")]
    public CurrencyFieldProperty RegCardCost {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _regCardCost;
      }
    }


    private readonly StringFieldProperty _measureNotation;
    
    
    
    [FieldName("MeasureNotation")]
    [Caption("Vogbit_AccountingSpecifications_RegistrationCardMeasureNotation")]
    [Description("Vogbit_AccountingSpecifications_RegistrationCardMeasureNotationDescription")]
    public StringFieldProperty MeasureNotation {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _measureNotation;
      }
    }


    private readonly StringFieldProperty _measureName;
    
    
    
    [FieldName("MeasureName")]
    [Caption("Vogbit_AccountingSpecifications_RegistrationCardMeasureName")]
    [Description("Vogbit_AccountingSpecifications_RegistrationCardMeasureNameDescription")]
    public StringFieldProperty MeasureName {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _measureName;
      }
    }


    private readonly StringFieldProperty _batchNumber;
    
    
    
    [FieldName("BatchNumber")]
    [Caption("Vogbit_AccountingSpecifications_RegistrationCardPartyNumber")]
    [Description("Vogbit_AccountingSpecifications_RegistrationCardPartyNumberDescription")]
    public StringFieldProperty BatchNumber {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _batchNumber;
      }
    }


    private readonly StringFieldProperty _batchComment;
    
    
    
    [FieldName("BatchComment")]
    [Caption("Vogbit_AccountingSpecifications_RegistrationCardBatchComment")]
    [Description("Vogbit_AccountingSpecifications_RegistrationCardPartyCommentDescription")]
    public StringFieldProperty BatchComment {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _batchComment;
      }
    }


    private readonly StringFieldProperty _serialNumber;
    
    
    
    [FieldName("SerialNumber")]
    [Caption("Vogbit_AccountingSpecifications_RegistrationCardSerialNumber")]
    [Description("Vogbit_AccountingSpecifications_RegistrationCardSerialNumberDescription")]
    public StringFieldProperty SerialNumber {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _serialNumber;
      }
    }


    private readonly StringFieldProperty _serialNumberComment;
    
    
    
    [FieldName("SerialNumberComment")]
    [Caption("Vogbit_AccountingSpecifications_RegistrationCardSerialNumberComment")]
    [Description("Vogbit_AccountingSpecifications_RegistrationCardSerialNumberCommentDescription")]
    public StringFieldProperty SerialNumberComment {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _serialNumberComment;
      }
    }


    private readonly IdFieldProperty _counteragentID;
    
    
    
    /// <summary>
    /// Copied from the owner when a line is new, and handed to the registration-card list as
    /// pCounteragentId.
    /// </summary>
    [FieldName("CounteragentID")]
    [ObjectType(SystemObjectTypes.Objects)]
    [Caption("Vogbit_RegistrationCards_WarehouseIdentifier")]
    [Description("Vogbit_RegistrationCards_WarehouseIdentifierDescription")]
    public IdFieldProperty CounteragentID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _counteragentID;
      }
    }


    private readonly BoolFieldProperty _counteragentType;
    
    
    
    /// <summary>
    /// Holds the SpecKind result written for new lines; it is not recomputed for lines that already
    /// exist.
    /// </summary>
    [FieldName("CounteragentType")]
    [Description("Vogbit_AccountingSpecifications_CounteragentType")]
    [Caption("Vogbit_AccountingSpecifications_CounteragentType")]
    public BoolFieldProperty CounteragentType {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _counteragentType;
      }
    }

    private readonly IntFieldProperty _sortOrder;

    
    
    /// <summary>
    /// Marked with the order-number role. Move does not write it directly; the stored procedures
    /// change it and the owner's refresh reloads it.
    /// </summary>
    [FieldName("SortOrder")]
    [PropertyRoleAttribute(PropertyRole.OrderNumber)]
    [Description("Vogbit_LangId_SortOrder")]
    [Caption("Vogbit_AccountingSpecifications_SortOrder")]
    public IntFieldProperty SortOrder {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return _sortOrder;
      }
    }


    /// <summary>
    /// Ignores every event except CreatedBizObjectList. For a newly created card list it sets the
    /// Nomenclature and pCounteragentId parameters from this line's current values. It assigns the
    /// values once at creation, so a later change of item does not reach a list that already
    /// exists.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RegCardEventHandler(Object sender, PropertyEventArgs e) {
      if (e.EventType != PropertyEventType.CreatedBizObjectList) {
        return;
      } else {
        e.BizObjectList.Params["Nomenclature"].AsLongInt = NomenclatureID.AsLongInt;
        e.BizObjectList.Params["pCounteragentId"].AsLongInt = CounteragentID.AsLongInt;
      }
    }

    /// <summary>
    /// Runs the base initialization first, then fills defaults only for new lines, so lines loaded
    /// from the database keep their stored values. The owner must implement
    /// IAccountingSpecificationInfo, otherwise the casts below throw InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void InitializeInternal() {
      base.InitializeInternal();
      if (IsNewItem) {
        CounteragentID.DirectValue = ((IAccountingSpecificationInfo)Owner).CounteragentID;
        CounteragentType.DirectValue = SpecKind();
        // A SerialNumberId above zero means the line is being added for one serial number. Zero or
        // a negative value skips the item and quantity prefill.
        if (Owner.Params["SerialNumberId"].AsLongInt > 0) {
          NomenclatureID.DirectValue = ((IAccountingSpecificationInfo)Owner).CalculatedSpecificationNomenclatureId;
          // The ID is passed as a query parameter rather than spliced into the text. If no row
          // comes back, Quantity keeps its default of 0.
          KeyValueList qtyList = Application.SqlQuery("select SerialNumberQty from Serialnumbers where ID = @ID", false, new Object[] { "ID", Owner.Params["SerialNumberId"].AsLongInt });
          if (qtyList.Count > 0) {
            // For example, a SerialNumberQty of 3 in the first returned row gives a Quantity of
            // 3.0.
            Quantity.Value = Converter.ToFloat(qtyList[0].Value);
          }
        }
      }
    }
    /// <summary>
    /// Locks NomenclatureID under the same SerialNumberId &gt; 0 condition that triggered the
    /// prefill, so the preset item cannot be swapped. Every other property, and every case without
    /// a serial number, falls back to the base rule with the given allow flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override Boolean InternalPropAllowEdit(Property prop, Boolean allow) {
      if (prop == NomenclatureID && Owner.Params["SerialNumberId"].AsLongInt > 0) {
        return false;
      } else {
        return base.InternalPropAllowEdit(prop, allow);
      }
    }


    /// <summary>
    /// AllowMove is the only gate. Left, Right, a new line, a line that cannot be edited, the first
    /// line moved up or the last line moved down all end in NotSupportedException before any SQL
    /// runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Move(MoveDirection direction) {
      if (!AllowMove(direction)) {
        throw new NotSupportedException();
      }
      String sql;
      switch (direction) {
        case MoveDirection.Up:
          sql = "sp_GetSpecSortOrderUp";
          break;
        case MoveDirection.Down:
          sql = "sp_GetSpecSortOrderDown";
          break;
        // AllowMove returns false for any other direction, so the exception above is raised first
        // and this branch is never reached.
        default:
          return;
          
      }
      // The procedure name comes only from the two fixed strings above, and the procedure receives
      // just this line's ID, so the reordering happens in the database. Owner.Refresh then reloads
      // the list so the new order and SortOrder values are shown.
      Application.SqlExec("EXEC " + sql + " @ID", true, new Object[] { "ID", ID.AsLongInt });
      Owner.Refresh();
    }
    /// <summary>
    /// Only vertical moves are allowed. A move needs a saved line, because the procedure works from
    /// its ID, an editable line, and a position away from that end of the list. For example, with
    /// three lines the first can move down but not up, and the third can move up but not down.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean AllowMove(MoveDirection direction) {
      switch (direction) {
        case MoveDirection.Left:
          return false;
        case MoveDirection.Right:
          return false;
        case MoveDirection.Up:
          return !IsNewItem && AllowEdit && !IsFirstItem;
        case MoveDirection.Down:
          return !IsNewItem && AllowEdit && !IsLastItem;
        default:
          return false;
      }
    }

  }
}
