/*
 * Holds one step of a task as a set of field objects, each built once in the constructor and
 * returned unchanged by its getter, while the attributes on each property supply its column name,
 * caption key, access mode and lookup behaviour. Data enters mostly through four lookup
 * properties: choosing a component fills the collection, link type, component and owner
 * nomenclature fields from one refresh query, and choosing a measure, batch or serial number fills
 * its notation, number and comment fields. Ordering uses two values: AllowMove tests the step's
 * Index within its Owner list, while Move shifts SortOrder by one and saves.
 */
namespace Zenvidex.Fenvolin.Data
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System;
  using DevExpress.XtraReports.UI;

  #region BaseStep

  /// <summary>
  /// Abstract, so only derived step types are created; they inherit every field object and the
  /// ISupportOrdering members Move and AllowMove. ComVisible(false) keeps the type hidden from COM
  /// clients.
  /// </summary>
  [ComVisible(false)]
  public abstract class BaseStep : BaseObject, ISupportOrdering
  {
    /// <summary>
    /// Builds every field object before any getter can be reached, so no getter ever returns null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected BaseStep()
    {
      // Each field object gets this step as its owner. Because the backing fields are readonly,
      // they can be assigned only here, and each property keeps the same object for the life of
      // the step.
      taskid = new IdFieldProperty(this);
      sortorder = new IntFieldProperty(this);
      // Only ComponentID, StepMeasureID, NomenclatureBatchID and SerialNumberID are lookup fields;
      // the other fields hold plain identifiers, text, numbers, dates or a flag that those lookups
      // or the user fill in.
      componentid = new LookupFieldProperty(this);
      componentcollectionid = new IdFieldProperty(this);
      componentcollectionnotation = new StringFieldProperty(this);
      componentcollectionname = new StringFieldProperty(this);
      linktypeid = new IdFieldProperty(this);
      linktypenotation = new StringFieldProperty(this);
      componentnomenclatureid = new IdFieldProperty(this);
      componentnomenclaturenotation = new StringFieldProperty(this);
      componentnomenclaturename = new StringFieldProperty(this);
      componentquantity = new FloatFieldProperty(this);
      componentnumber = new StringFieldProperty(this);
      componentmeasureid = new IdFieldProperty(this);
      componentmeasurenotation = new StringFieldProperty(this);
      nomenclatureid = new IdFieldProperty(this);
      nomenclaturenotation = new StringFieldProperty(this);
      nomenclaturename = new StringFieldProperty(this);
      stepmeasureid = new LookupFieldProperty(this);
      stepmeasurenotation = new StringFieldProperty(this);
      stepquantity = new FloatFieldProperty(this);
      nomenclaturebatchid = new LookupFieldProperty(this);
      nomenclaturebatchnumber = new StringFieldProperty(this);
      nomenclaturebatchcomment = new StringFieldProperty(this);
      serialnumberid = new LookupFieldProperty(this);
      serialnumber = new StringFieldProperty(this);
      serialnumbercomment = new StringFieldProperty(this);
      stepcomment = new StringFieldProperty(this);
      startdate = new DateTimeFieldProperty(this);
      finishdate = new DateTimeFieldProperty(this);
      steptype = new BoolFieldProperty(this);
    }

    /// <summary>
    /// The OwnerID role and IsRequired tie every step to one task. The property is virtual, so a
    /// derived step type can override it with its own attributes.
    /// </summary>
    [Caption("Vogbit_Tasks_TaskIdentifier")]
    [ObjectType(SystemObjectTypes.Tasks)]
    [PropertyRole(PropertyRole.OwnerID)]
    [IsRequired]
    [FieldName("TaskID")]
    public virtual IdFieldProperty TaskID
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return taskid;
      }
    }

    /// <summary>
    /// This is the value that Move raises or lowers by one. Its role is OrderNumber, and it carries
    /// Edit access rather than the InsertEdit access used by the other user fields.
    /// </summary>
    [Description("Vogbit_SortOrder")]
    [PropertyRole(PropertyRole.OrderNumber)]
    [Caption("Vogbit_SortOrder")]
    [PropertyAccess(PropertyAccess.Edit)]
    [FieldName("SortOrder")]
    public IntFieldProperty SortOrder
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return sortorder;
      }
    }

    [FieldMapping("NomenclatureID", "NomenclatureID")]
    [FieldMapping("ComponentMeasureNotation", "ComponentMeasureNotation")]
    [FieldMapping("LinkTypeID", "LinkTypeID")]
    [FieldMapping("ComponentNomenclatureID", "ComponentNomenclatureID")]
    [FieldMapping("ComponentNumber", "ComponentNumber")]
    [FieldMapping("NomenclatureName", "NomenclatureName")]
    [FieldMapping("CollectionID", "CollectionID")]
    [FieldMapping("CollectionNotation", "CollectionNotation")]
    [FieldMapping("NomenclatureNotation", "NomenclatureNotation")]
    [FieldMapping("CollectionName", "CollectionName")]
    [FieldMapping("LinkTypeNotation", "LinkTypeNotation")]
    [FieldMapping("ComponentMeasureID", "ComponentMeasureID")]
    [BizObjectListType(typeof(Components))]
    [Description("Vogbit_Components_ComponentIdentifierDescription")]
    [DisplayProperty("ComponentNumber")]
    [PropertyAccess(PropertyAccess.Insert)]
    [Caption("Vogbit_Components_ComponentId")]
    [FieldMapping("ComponentQuantity", "ComponentQuantity")]
    [FieldMapping("ComponentNomenclatureName", "ComponentNomenclatureName")]
    [FieldMapping("ComponentNomenclatureNotation", "ComponentNomenclatureNotation")]
    [ObjectType(SystemObjectTypes.Components)]
    [RefreshSQL("\r\nSELECT \r\n\tc.ID,\r\n\r\n\tc.LinkTypeID,\r\n\tc.LinkTypeNotation,\r\n\t\r\n\tv.ID AS CollectionID,\r\n\tv.Notation AS CollectionNotation,\r\n\tv.Name AS CollectionName,\r\n\r\n\tc.NomenclatureID AS ComponentNomenclatureID,\r\n\tc.NomenclatureNotation AS ComponentNomenclatureNotation,\r\n\tc.NomenclatureName AS ComponentNomenclatureName,\r\n\r\n\tc.MeasureID AS ComponentMeasureID,\r\n\tc.MeasureNotation AS ComponentMeasureNotation,\r\n\tc.Quantity AS ComponentQuantity,  \r\n\tc.Number AS ComponentNumber,\r\n\r\n\tpriteria.ID AS NomenclatureID,\r\n\tpriteria.Notation AS NomenclatureNotation,\r\n\tpriteria.Name AS NomenclatureName\r\n\r\nFROM \r\n\t[Views].[Components] c\r\n\r\n\tINNER JOIN Views.ComponentCollections v ON v.ID = c.OwnerID\r\n\tINNER JOIN Views.Nomenclature priteria ON priteria.ID = v.NomenclatureID\r\nWHERE \r\n\tc.ID = @ID\r\n")]
    [IsRequired]
    [FieldName("ComponentID")]
    public LookupFieldProperty ComponentID
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return componentid;
      }
    }

    /// <summary>
    /// There is no PropertyAccess attribute here; the value arrives as v.ID through the ComponentID
    /// mapping and is displayed by its CollectionNotation.
    /// </summary>
    [Caption("Vogbit_Components_CollectionIdDescription")]
    [FieldName("CollectionID")]
    [ObjectType(SystemObjectTypes.ComponentCollections)]
    [DisplayProperty("CollectionNotation")]
    [Description("Vogbit_Components_CollectionIdDescription")]
    public IdFieldProperty CollectionID
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return componentcollectionid;
      }
    }

    [Caption("Vogbit_Components_CollectionNotationDescription")]
    [Description("Vogbit_Components_CollectionNotationDescription")]
    [FieldName("CollectionNotation")]
    public StringFieldProperty CollectionNotation
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return componentcollectionnotation;
      }
    }

    [Description("Vogbit_Components_CollectionNameDescription")]
    [FieldName("CollectionName")]
    [Caption("Vogbit_Components_CollectionNameDescription")]
    public StringFieldProperty CollectionName
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return componentcollectionname;
      }
    }

    /// <summary>
    /// Comes from c.Number in the component query, and ComponentID uses it as its display text.
    /// </summary>
    [Caption("ComponentNumber")]
    [Description("Vogbit_Steps_ComponentNumber")]
    [FieldName("ComponentNumber")]
    public StringFieldProperty ComponentNumber
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return componentnumber;
      }
    }

    /// <summary>
    /// Copied from the component's own LinkTypeID and LinkTypeNotation columns, not from the
    /// collection.
    /// </summary>
    [FieldName("LinkTypeID")]
    [DisplayProperty("LinkTypeNotation")]
    [ObjectType(SystemObjectTypes.LinkTypes)]
    [Description("Vogbit_Components_LinkTypeIdentifierDescription")]
    [Caption("Vogbit_ComponentCollections_LinkTypeID")]
    public IdFieldProperty LinkTypeID
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return linktypeid;
      }
    }

    [Description("Vogbit_Components_LinkTypeNotationDescription")]
    [Caption("Vogbit_ComponentCollections_LinkType")]
    [FieldName("LinkTypeNotation")]
    public StringFieldProperty LinkTypeNotation
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return linktypenotation;
      }
    }

    /// <summary>
    /// Holds the component's own nomenclature (c.NomenclatureID), which is kept apart from
    /// NomenclatureID further down, the nomenclature of the owning collection.
    /// </summary>
    [Caption("Vogbit_Steps_InitialComponent_NomenclatureId")]
    [FieldName("ComponentNomenclatureID")]
    [DisplayProperty("ComponentNomenclatureNotation")]
    [ObjectType(SystemObjectTypes.Nomenclature)]
    [Description("Vogbit_Steps_InitialComponent_NomenclatureId")]
    public IdFieldProperty ComponentNomenclatureID
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return componentnomenclatureid;
      }
    }

    [Description("Vogbit_Steps_InitialComponent_NomenclatureNotation")]
    [FieldName("ComponentNomenclatureNotation")]
    [Caption("Vogbit_Steps_InitialComponent_NomenclatureNotation")]
    public StringFieldProperty ComponentNomenclatureNotation
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return componentnomenclaturenotation;
      }
    }

    [FieldName("ComponentNomenclatureName")]
    [Description("Vogbit_Steps_InitialComponent_NomenclatureName")]
    [Caption("Vogbit_Steps_InitialComponent_NomenclatureName")]
    public StringFieldProperty ComponentNomenclatureName
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return componentnomenclaturename;
      }
    }

    /// <summary>
    /// Holds the quantity stored on the component (c.Quantity). It is separate from StepQuantity,
    /// which the user enters for the step.
    /// </summary>
    [Caption("Vogbit_Steps_InitialComponent_Quantity")]
    [FieldName("ComponentQuantity")]
    [Description("Vogbit_Steps_InitialComponent_Quantity")]
    public FloatFieldProperty ComponentQuantity
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return componentquantity;
      }
    }

    /// <summary>
    /// Holds the component's own measure (c.MeasureID), while StepMeasureID is chosen for the step
    /// itself.
    /// </summary>
    [Caption("Vogbit_Steps_InitialComponent_MeasureId")]
    [Description("Vogbit_Steps_InitialComponent_MeasureId")]
    [ObjectType(SystemObjectTypes.Measures)]
    [FieldName("ComponentMeasureID")]
    [DisplayProperty("ComponentMeasureNotation")]
    public IdFieldProperty ComponentMeasureID
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return componentmeasureid;
      }
    }

    [Caption("Vogbit_Steps_InitialComponent_MeasureNotation")]
    [FieldName("ComponentMeasureNotation")]
    [Description("Vogbit_Steps_InitialComponent_MeasureNotation")]
    public StringFieldProperty ComponentMeasureNotation
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return componentmeasurenotation;
      }
    }

    /// <summary>
    /// Идентификатор номенклатурной позиции.
    /// </summary>
    [Description("Vogbit_AccountingSpecifications_NomenclatureIdentifierDescription")]
    [DisplayProperty("NomenclatureNotation")]
    [Caption("Vogbit_NomenclatureIdentifier")]
    [ObjectType(SystemObjectTypes.Nomenclature)]
    [FieldName("NomenclatureID")]
    public IdFieldProperty NomenclatureID
    {
      // The ComponentID lookup fills this from priteria.ID, the nomenclature of the collection that
      // owns the component. For example, if a component of nomenclature X sits in a collection of
      // nomenclature Y, this field gets Y and ComponentNomenclatureID gets X.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return nomenclatureid;
      }
    }

    /// <summary>
    /// Обозначение номенклатурной единицы.
    /// </summary>
    [Caption("Vogbit_AccountingSpecifications_NomenclatureNotation")]
    [FieldName("NomenclatureNotation")]
    [Description("Vogbit_AccountingSpecifications_NomenclatureNotationDescription")]
    public StringFieldProperty NomenclatureNotation
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return nomenclaturenotation;
      }
    }

    /// <summary>
    /// Наименование номенклатурной единицы.
    /// </summary>
    [Caption("Vogbit_AccountingSpecifications_NomenclatureName")]
    [FieldName("NomenclatureName")]
    [Description("Vogbit_AccountingSpecifications_NomenclatureNameDescription")]
    public StringFieldProperty NomenclatureName
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return nomenclaturename;
      }
    }

    /// <summary>
    /// Идентификатор единицы измерения.
    /// </summary>
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [ObjectType(SystemObjectTypes.Measures)]
    [Caption("Vogbit_CalculatedSpecifications_MeasureIdentifier")]
    [Description("Vogbit_CalculatedSpecifications_MeasureIdentifierDescription")]
    [FieldName("StepMeasureID")]
    [DisplayProperty("StepMeasureNotation")]
    [FieldMapping("StepMeasureNotation", "Notation")]
    [BizObjectListType(typeof(Measures))]
    [FieldMapping("StepMeasureID", "ID")]
    [IsKeyProperty]
    [IsRequired]
    public LookupFieldProperty StepMeasureID
    {
      // Chosen from the Measures list. The two mappings copy the row's ID into this field and its
      // Notation into StepMeasureNotation. It is both required and marked as a key property.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return stepmeasureid;
      }
    }

    /// <summary>
    /// Обозначение ед. измерения.
    /// </summary>
    [Caption("Vogbit_CalculatedSpecifications_MeasureNotation")]
    [FieldName("StepMeasureNotation")]
    [Description("Vogbit_CalculatedSpecifications_MeasureNotationDescription")]
    public StringFieldProperty StepMeasureNotation
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Set only through the StepMeasureID mapping from the measure's Notation column, and used
        // as that lookup's display text.
        return stepmeasurenotation;
      }
    }

    /// <summary>
    /// Количество.
    /// </summary>
    [Caption("Vogbit_LangId_Quantity")]
    [FieldName("StepQuantity")]
    [Description("Vogbit_LangId_Quantity")]
    [IsRequired]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [DefaultValue(0)]
    public FloatFieldProperty StepQuantity
    {
      // Required, and it starts at 0 through DefaultValue, so a new step has a quantity before the
      // user enters one.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return stepquantity;
      }
    }

    /// <summary>
    /// Идентификатор партии номенклатуры.
    /// </summary>
    [FieldMapping("NomenclatureBatchID", "ID")]
    [DisplayProperty("NomenclatureBatchNumber")]
    [FieldName("NomenclatureBatchID")]
    [RefreshSQL("select * from Views.NomenclatureBatches where ID = @ID")]
    [FieldMapping("NomenclatureBatchNumber", "Number")]
    [BizObjectListType(typeof(NomenclatureBatches))]
    [DependsOnCurrentRecord(true)]
    [FieldMapping("NomenclatureBatchComment", "Comment")]
    [Description("Vogbit_MaterialResources_NomenclatureBatchIdentifiet")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [ObjectType(SystemObjectTypes.NomenclatureBatches)]
    [Caption("Vogbit_MaterialResources_NomenclatureBatchIdentifiet")]
    public LookupFieldProperty NomenclatureBatchID
    {
      // The refresh query reads the whole NomenclatureBatches row by @ID, and the mappings take
      // its ID, Number and Comment columns. DependsOnCurrentRecord(true) is set here and on
      // SerialNumberID, but on no other lookup.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return nomenclaturebatchid;
      }
    }

    /// <summary>
    /// Обозначение (шифр) партии номенклатуры.
    /// </summary>
    [Caption("Vogbit_MaterialResources_Number")]
    [Description("Vogbit_NomenclatureBatchs_NumberDescription")]
    [FieldName("NomenclatureBatchNumber")]
    public StringFieldProperty NomenclatureBatchNumber
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Filled from the batch row's Number column and used as the display text of
        // NomenclatureBatchID.
        return nomenclaturebatchnumber;
      }
    }

    /// <summary>
    /// Примечание.
    /// </summary>
    [Description("Vogbit_LangId_NomenclatureBatchComment")]
    [FieldName("NomenclatureBatchComment")]
    [Caption("Vogbit_MaterialResources_Comment")]
    public StringFieldProperty NomenclatureBatchComment
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return nomenclaturebatchcomment;
      }
    }

    /// <summary>
    /// Идентификатор серийного номера.
    /// </summary>
    [DependsOnCurrentRecord(true)]
    [RefreshSQL("select ID, Number, Comment from Views.SerialNumbers where ID = @ID")]
    [Description("Vogbit_SerialNumbers_NomenclatureSerialNumberIdentifierDescription")]
    [Caption("Vogbit_MaterialResources_SerialNumberIdentifier")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [DisplayProperty("SerialNumber")]
    [FieldName("SerialNumberID")]
    [BizObjectListType(typeof(SerialNumbers))]
    [ObjectType(SystemObjectTypes.SerialNumbers)]
    [FieldMapping("SerialNumber", "Number")]
    [FieldMapping("SerialNumberID", "ID")]
    [FieldMapping("SerialNumberComment", "Comment")]
    public LookupFieldProperty SerialNumberID
    {
      // The refresh query selects exactly the three columns that the mappings use: ID, Number and
      // Comment from Views.SerialNumbers, matched on @ID.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return serialnumberid;
      }
    }

    /// <summary>
    /// Серийный номер
    /// </summary>
    [Description("Vogbit_SerialNumbers_NomenclatureSerialNumber")]
    [Caption("Vogbit_SerialNumbers_NomenclatureSerialNumber")]
    [FieldName("SerialNumber")]
    public StringFieldProperty SerialNumber
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Filled from the serial number row's Number column; SerialNumberID displays this value.
        return serialnumber;
      }
    }

    /// <summary>
    /// Комментарий
    /// </summary>
    [Description("Vogbit_MaterialResources_NomenclatureSerialNumberComment")]
    [Caption("Vogbit_MaterialResources_NomenclatureSerialNumberComment")]
    [FieldName("SerialNumberComment")]
    public StringFieldProperty SerialNumberComment
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return serialnumbercomment;
      }
    }

    /// <summary>
    /// Комментарий.
    /// </summary>
    [Description("Vogbit_Comment")]
    [Caption("Vogbit_Comment")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [FieldName("Comment")]
    public StringFieldProperty Comment
    {
      // The property is named Comment but is backed by stepcomment. This keeps it apart from
      // NomenclatureBatchComment and SerialNumberComment, which the lookups fill.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return stepcomment;
      }
    }

    /// <summary>
    /// Плановая дата начала работ.
    /// </summary>
    [FieldName("StartDate")]
    [IsRequired]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [Description("Vogbit_LangId_LabourRecourcesStartDate")]
    [Caption("Vogbit_LabourResources_StartDate")]
    public DateTimeFieldProperty StartDate
    {
      // Required and editable on insert and edit. FinishDate has the same attributes, and neither
      // property reads the other.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return startdate;
      }
    }

    /// <summary>
    /// Плановая дата окончания работ.
    /// </summary>
    [IsRequired]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [Caption("Vogbit_LabourResources_FinishDate")]
    [Description("Vogbit_LangId_LabourResourcesFinishDate")]
    [FieldName("FinishDate")]
    public DateTimeFieldProperty FinishDate
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return finishdate;
      }
    }

    /// <summary>
    /// Тип шага.
    /// </summary>
    [Caption("Vogbit_BaseSteps_StepType")]
    [Description("Vogbit_BaseSteps_StepType")]
    [DefaultValue(false)]
    [FieldName("StepType")]
    public BoolFieldProperty StepType
    {
      // A plain flag that starts at false through DefaultValue and, unlike most step fields, has
      // no PropertyAccess attribute.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return steptype;
      }
    }

    /// <summary>
    /// Changes only this step's SortOrder, then saves it right away; it does not change any other
    /// step in the list. Move runs no position check of its own, and that check is done by
    /// AllowMove.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Move(MoveDirection direction)
    {
      switch (direction)
      {
        case MoveDirection.Up:
          // Reads the current value as an integer and writes one less through DirectValue. For
          // example, a step with SortOrder 5 is stored with 4.
          SortOrder.DirectValue = SortOrder.AsInteger - 1;

          // Save runs inside each case, so a move is persisted at once and an unsupported
          // direction saves nothing.
          Save();

          break;

        case MoveDirection.Down:
          // One more than the current value, so a step with SortOrder 5 becomes 6.
          SortOrder.DirectValue = SortOrder.AsInteger + 1;

          Save();

          break;

        default:

          // Any MoveDirection value other than Up or Down ends here, before SortOrder is changed.
          throw new System.NotSupportedException();
      }
    }

    /// <summary>
    /// Decides from Index, the step's position in its Owner list, and not from SortOrder. A new
    /// step or one that cannot be edited can never move.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AllowMove(MoveDirection direction)
    {
      switch (direction)
      {
        case MoveDirection.Up:
          // The first step (Index 0) cannot move up. In a list of three steps, only Index 1 and
          // Index 2 pass this test.
          return (!IsNewItem) && AllowEdit && (Index > 0);

        case MoveDirection.Down:
          // Owner.Count - 1 is the last index. With three steps that is 2, so Index 2 fails 2 < 2
          // and cannot move down, while Index 0 and 1 can.
          return (!IsNewItem) && AllowEdit && (Index < (Owner.Count - 1));
      }

      // Reached only for directions other than Up and Down, which return false here, whereas Move
      // throws for the same values.
      return false;
    }

    /// <summary>
    /// Each backing field is set once in the constructor and returned as is by its getter. The
    /// declaration order here differs from the order in the constructor, and nothing depends on
    /// either order.
    /// </summary>
    private readonly IdFieldProperty taskid;

    private readonly IntFieldProperty sortorder;

    private readonly LookupFieldProperty componentid;

    private readonly IdFieldProperty componentcollectionid;

    private readonly StringFieldProperty componentcollectionnotation;

    private readonly StringFieldProperty componentcollectionname;

    private readonly IdFieldProperty componentnomenclatureid;

    private readonly StringFieldProperty componentnomenclaturenotation;

    private readonly StringFieldProperty componentnomenclaturename;

    private readonly FloatFieldProperty componentquantity;

    private readonly StringFieldProperty componentnumber;

    private readonly IdFieldProperty componentmeasureid;

    private readonly IdFieldProperty linktypeid;

    private readonly StringFieldProperty linktypenotation;

    private readonly StringFieldProperty componentmeasurenotation;

    private readonly IdFieldProperty nomenclatureid;

    private readonly StringFieldProperty nomenclaturenotation;

    private readonly StringFieldProperty nomenclaturename;

    private readonly LookupFieldProperty stepmeasureid;

    private readonly StringFieldProperty stepmeasurenotation;

    private readonly FloatFieldProperty stepquantity;

    private readonly LookupFieldProperty nomenclaturebatchid;

    private readonly StringFieldProperty nomenclaturebatchnumber;

    private readonly StringFieldProperty nomenclaturebatchcomment;

    private readonly LookupFieldProperty serialnumberid;

    private readonly StringFieldProperty serialnumber;

    private readonly StringFieldProperty serialnumbercomment;

    private readonly StringFieldProperty stepcomment;

    private readonly DateTimeFieldProperty startdate;

    private readonly DateTimeFieldProperty finishdate;

    private readonly BoolFieldProperty steptype;
  }

  #endregion BaseStep
}
