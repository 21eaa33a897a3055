/*
 * Describes one record of material or resource used for a calculated specification, and the list
 * that reads and writes such records. The record class is a set of field objects, each created
 * with the record as its owner and exposed through read-only properties. Attributes on those
 * properties tie each one to a column, mark keys and required values, and name the lookups that
 * fill the display strings for item, units, batch and serial number. The list class reads from its
 * own data source and keeps only the rows of one specification, using a long-integer parameter in
 * its query. It also holds the insert, update and delete statements used to save edits.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// One used item for a specification: the item itself, the amount in the item's unit, the
    /// amount in the material's own unit, and an optional batch and serial number. The ID, Notation
    /// and Name strings beside each lookup are display copies, not separate inputs.
    /// </summary>
    [Caption("Fenvolin_LangId_MaterialConsumption")]
    [ComVisible(false)]
    public sealed class AccountingResourceConsumption : BaseObject, IAccountingResourceConsumption
    {
        /// <summary>
        /// Link to the specification this record belongs to; the list's query filters rows by the
        /// same column.
        /// </summary>
        private readonly IdFieldProperty m_AccSpecificationID;
        /// <summary>
        /// Item reference; its code and name are copied into m_NomenclatureNotation and
        /// m_NomenclatureName.
        /// </summary>
        private readonly IdFieldProperty m_NomenclatureID;
        /// <summary>
        /// The only field typed as MeasureLookupProperty; every other unit or reference lookup
        /// below uses LookupFieldProperty.
        /// </summary>
        private readonly MeasureLookupProperty m_MeasureID;
        /// <summary>
        /// Amount used, counted in the unit held by m_MeasureID.
        /// </summary>
        private readonly FloatFieldProperty m_Quantity;
        /// <summary>
        /// Unit of the material; pairs with m_ResourceQuantity, just as m_MeasureID pairs with
        /// m_Quantity.
        /// </summary>
        private readonly LookupFieldProperty m_ResourceMeasureID;
        /// <summary>
        /// Amount of material used, counted in m_ResourceMeasureID's unit, so the two quantities
        /// can differ for the same record.
        /// </summary>
        private readonly FloatFieldProperty m_ResourceQuantity;
        /// <summary>
        /// Optional batch lookup; both the batch and serial number properties lack IsRequired.
        /// </summary>
        private readonly LookupFieldProperty m_NomenclatureBatchID;
        private readonly LookupFieldProperty m_SerialNumberID;
        /// <summary>
        /// Free text from the user; unlike the strings after it, nothing is copied into it by a
        /// lookup.
        /// </summary>
        private readonly StringFieldProperty m_Comment;
        /// <summary>
        /// The fields from here to the end hold display text only; the field mappings on the ID
        /// properties write some of them.
        /// </summary>
        private readonly StringFieldProperty m_NomenclatureNotation;
        private readonly StringFieldProperty m_NomenclatureName;
        private readonly StringFieldProperty m_MeasureNotation;
        private readonly StringFieldProperty m_MeasureName;
        private readonly StringFieldProperty m_ResourceMeasureNotation;
        private readonly StringFieldProperty m_ResourceMeasureName;
        private readonly StringFieldProperty m_BatchNumber;
        private readonly StringFieldProperty m_BatchComment;
        private readonly StringFieldProperty m_SerialNumber;
        private readonly StringFieldProperty m_SerialNumberComment;

        [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AccountingResourceConsumption()
        {
            // Every field is built with this record as its owner before any property can be read.
            // Because the fields are readonly, each property returns the same field object for the
            // life of the record.
            m_AccSpecificationID = new IdFieldProperty(this);
            m_NomenclatureID = new IdFieldProperty(this);
            m_MeasureID = new MeasureLookupProperty(this);
            m_Quantity = new FloatFieldProperty(this);
            m_ResourceMeasureID = new LookupFieldProperty(this);
            m_ResourceQuantity = new FloatFieldProperty(this);
            m_NomenclatureBatchID = new LookupFieldProperty(this);
            m_SerialNumberID = new LookupFieldProperty(this);
            m_Comment = new StringFieldProperty(this);
            m_NomenclatureNotation = new StringFieldProperty(this);
            m_NomenclatureName = new StringFieldProperty(this);
            m_MeasureNotation = new StringFieldProperty(this);
            m_MeasureName = new StringFieldProperty(this);
            m_ResourceMeasureNotation = new StringFieldProperty(this);
            m_ResourceMeasureName = new StringFieldProperty(this);
            m_BatchNumber = new StringFieldProperty(this);
            m_BatchComment = new StringFieldProperty(this);
            m_SerialNumber = new StringFieldProperty(this);
            m_SerialNumberComment = new StringFieldProperty(this);
        }
    
        /// <summary>
        /// Идентификатор
        /// </summary>
        [FieldName("ID")]
        [Description("Fenvolin_LangId_MaterialConsumptionIdentifier")]
        [Caption("Fenvolin_IDSTRING")]
        [Generator("object_gen")]
        [IsRequired()]
        [ObjectTypeAttribute(SystemObjectTypes.AccountingResourceConsumptions)]
        [PropertyRoleAttribute(PropertyRole.ID)]
        [IsKeyProperty()]
        public override IdFieldProperty ID
        {
            // Overridden only so that the key, generator and object-type attributes can be
            // attached; the value itself comes from the base class unchanged.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.ID;
            }
        }
        
        /// <summary>
        /// Идентификатор документа, по которому производится расчет спецификации.
        /// </summary>
        [FieldName("AccSpecificationID")]
        [Description("Fenvolin_CalculatedSpecifications_IdentifierDescription")]
        [Caption("Fenvolin_CalculatedSpecifications_CalculatedDocumentIdentifier")]
        [BindParam("@AccountingSpecificationID")]
        [IsRequired()]
        [ObjectTypeAttribute(SystemObjectTypes.Objects)]
        public IdFieldProperty AccSpecificationID
        {
            // Its bind parameter name matches the AccountingSpecificationID parameter declared on
            // the list, and the field is required, so a record with no specification link fails
            // the required check.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_AccSpecificationID;
            }
        }
        
        /// <summary>
        /// Идентификатор номенклатуры
        /// </summary>
        [FieldName("NomenclatureId")]
        [Description("Fenvolin_CalculatedSpecifications_NomenclatureIdentifierDescription")]
        [Caption("Fenvolin_NomenclatureIdentifier")]
        [RefreshSQL("select Notation, Name from Views.Nomenclature where ID = @ID")]
        [FieldMappingAttribute("NomenclatureId", "ID")]
        [FieldMappingAttribute("NomenclatureNotation", "Notation")]
        [FieldMappingAttribute("NomenclatureName", "Name")]
        [PropertyAccessAttribute(PropertyAccess.Insert)]
        [ObjectTypeAttribute(SystemObjectTypes.Nomenclature)]
        [IsKeyProperty()]
        [DisplayProperty("NomenclatureNotation")]
        [IsRequired()]
        public IdFieldProperty NomenclatureID
        {
            // The item can be set only on insert, not edited later. When the ID changes, the
            // refresh query reads Notation and Name from the item view, and the mappings copy them
            // into NomenclatureNotation and NomenclatureName. The display shows the notation, not
            // the raw ID.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_NomenclatureID;
            }
        }
        
        /// <summary>
        /// Идентификатор Ед.измерепния номенклатуры
        /// </summary>
        [FieldName("MeasureID")]
        [Description("Fenvolin_LangId_MaterialConsumptionsMeasureIdentifier")]
        [Caption("Fenvolin_LangId_MaterialConsumptionsMeasureIdentifier")]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [ObjectTypeAttribute(SystemObjectTypes.Measures)]
        [IsKeyProperty()]
        public MeasureLookupProperty MeasureID
        {
            // Editable on insert and edit. Unlike the other lookups it has no refresh query or
            // field mappings here, so nothing on this property fills MeasureNotation or
            // MeasureName.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_MeasureID;
            }
        }
        
        /// <summary>
        /// Использовано количество 
        /// </summary>
        [FieldName("Quantity")]
        [Description("Fenvolin_LangId_MaterialConsumptionsQuantity")]
        [Caption("Fenvolin_LangId_Quantity")]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [DefaultValue(0)]
        [IsRequired()]
        public FloatFieldProperty Quantity
        {
            // Required, starting at 0, so a new record already has a value that passes the
            // required check before the user types an amount.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_Quantity;
            }
        }
        
        /// <summary>
        /// Идентификатор Ед.измерепния материала
        /// </summary>
        [FieldName("ResourceMeasureID")]
        [Description("Fenvolin_LangId_MaterialConsumptionsRecipientMeasureIdentifier")]
        [Caption("Fenvolin_LangId_MaterialConsumptionsRecipientMeasureIdentifier")]
        [RefreshSQL("select Notation, Name from Views.Measures where ID = @ID")]
        [FieldMappingAttribute("ResourceMeasureID", "ID")]
        [FieldMappingAttribute("ResourceMeasureNotation", "Notation")]
        [FieldMappingAttribute("ResourceMeasureName", "Name")]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [BizObjectListType(typeof(Measures))]
        [ObjectTypeAttribute(SystemObjectTypes.Measures)]
        [IsKeyProperty()]
        [DisplayProperty("ResourceMeasureNotation")]
        public LookupFieldProperty ResourceMeasureID
        {
            // Lookup over the Measures list. On a change the refresh query reads the unit's
            // Notation and Name, and the mappings copy ID, Notation and Name; ResourceMeasureNotation
            // is the value shown for this property.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_ResourceMeasureID;
            }
        }
        
        /// <summary>
        /// Использовано количество материала
        /// </summary>
        [FieldName("ResourceQuantity")]
        [Description("Fenvolin_LangId_RecipientQuantity")]
        [Caption("Fenvolin_LangId_RecipientQuantity")]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [DefaultValue(0)]
        [IsRequired()]
        public FloatFieldProperty ResourceQuantity
        {
            // Required, with a default of 0; an amount in the material's unit, alongside Quantity
            // in the item's unit.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_ResourceQuantity;
            }
        }
        
        /// <summary>
        /// Идентификатор Партии
        /// </summary>
        [FieldName("NomenclatureBatchID")]
        [Description("Fenvolin_LangId_MaterialConsumptionNomenclatureBatchIdentifier")]
        [Caption("Fenvolin_LangId_MaterialConsumptionNomenclatureBatchIdentifier")]
        [RefreshSQL("select * from Views.NomenclatureBatches where ID = @ID")]
        [FieldMappingAttribute("NomenclatureBatchID", "ID")]
        [FieldMappingAttribute("BatchNumber", "Number")]
        [FieldMappingAttribute("BatchComment", "Comment")]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [BizObjectListType(typeof(NomenclatureBatches))]
        [ObjectTypeAttribute(SystemObjectTypes.NomenclatureBatches)]
        [DisplayProperty("BatchNumber")]
        public LookupFieldProperty NomenclatureBatchID
        {
            // Picks from the NomenclatureBatches list. After a change the refresh reads the whole
            // batch row, and the mappings copy its Number into BatchNumber and its Comment into
            // BatchComment. Not required, so the record may have no batch.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_NomenclatureBatchID;
            }
        }
        
        /// <summary>
        /// Serial number identifier
        /// </summary>
        [FieldName("SerialNumberID")]
        [Description("Fenvolin_LangId_MaterialConsumptionSerialNumberIdentifier")]
        [Caption("Fenvolin_LangId_MaterialConsumptionSerialNumberIdentifier")]
        [RefreshSQL("select * from Views.SerialNumbers where ID = @ID")]
        [FieldMappingAttribute("SerialNumberID", "ID")]
        [FieldMappingAttribute("SerialNumber", "Number")]
        [FieldMappingAttribute("SerialNumberComment", "Comment")]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [BizObjectListType(typeof(SerialNumbers))]
        [ObjectTypeAttribute(SystemObjectTypes.SerialNumbers)]
        [DisplayProperty("SerialNumber")]
        public LookupFieldProperty SerialNumberID
        {
            // Works like the batch lookup: reads the whole serial-number row after a change,
            // copies Number into SerialNumber and Comment into SerialNumberComment, and shows
            // SerialNumber. Optional.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_SerialNumberID;
            }
        }
        
        /// <summary>
        /// Пользовательский комментарий
        /// </summary>
        [FieldName("Comment")]
        [Description("Fenvolin_LangId_MaterialConsumptionComment")]
        [Caption("Fenvolin_Comment")]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        public StringFieldProperty Comment
        {
            // The only plain string that users can set on insert and edit.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_Comment;
            }
        }
        
        /// <summary>
        /// Код номенклатуры
        /// </summary>
        [FieldName("NomenclatureNotation")]
        [Description("Fenvolin_LangId_MaterialConsumptionNomenclatureNotation")]
        [Caption("Fenvolin_LangId_NomenclatureNotation")]
        [IsRequired()]
        public StringFieldProperty NomenclatureNotation
        {
            // Required, but it has no access attribute for user entry; the NomenclatureID lookup
            // fills it from the item's Notation.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_NomenclatureNotation;
            }
        }
        
        /// <summary>
        /// Название номенклатуры
        /// </summary>
        [FieldName("NomenclatureName")]
        [Description("Fenvolin_LangId_MaterialConsumptionNomenclatureName")]
        [Caption("Fenvolin_LangId_NomenclatureName")]
        [IsRequired()]
        public StringFieldProperty NomenclatureName
        {
            // Required and filled the same way, from the item's Name column.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_NomenclatureName;
            }
        }
        
        /// <summary>
        /// Код Ед.измерения номенклатуры
        /// </summary>
        [FieldName("MeasureNotation")]
        [Description("Fenvolin_LangId_MaterialConsumptionMeasureNotation")]
        [Caption("Fenvolin_LangId_MeasureNotation")]
        public StringFieldProperty MeasureNotation
        {
            // Display text for the item's unit; no mapping in this class writes it.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_MeasureNotation;
            }
        }
        
        /// <summary>
        /// Наименование Ед.измерения номенклатуры
        /// </summary>
        [FieldName("MeasureName")]
        [Description("Fenvolin_LangId_MaterialConsumptionMeasureName")]
        [Caption("Fenvolin_LangId_MeasureName")]
        public StringFieldProperty MeasureName
        {
            // Name of the item's unit; like MeasureNotation, no mapping here fills it.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_MeasureName;
            }
        }
        
        /// <summary>
        /// Код Ед.измерения материала
        /// </summary>
        [FieldName("ResourceMeasureNotation")]
        [Description("Fenvolin_LangId_MaterialConsumptionRecipientMeasureNotation")]
        [Caption("Fenvolin_LangId_RecipientMeasureNotation")]
        public StringFieldProperty ResourceMeasureNotation
        {
            // Written from the unit's Notation by the ResourceMeasureID mapping and shown as that
            // lookup's display value.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_ResourceMeasureNotation;
            }
        }
        
        /// <summary>
        /// Наименование Ед.измерения материала
        /// </summary>
        [FieldName("ResourceMeasureName")]
        [Description("Fenvolin_LangId_MaterialConsumptionMeasureName")]
        [Caption("Fenvolin_LangId_MeasureName")]
        public StringFieldProperty ResourceMeasureName
        {
            // Shares its description and caption keys with MeasureName, so both show the same
            // label.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_ResourceMeasureName;
            }
        }
        
        /// <summary>
        /// Batch number
        /// </summary>
        [FieldName("BatchNumber")]
        [Description("Fenvolin_LangId_MaterialConsumptionBatchNumber")]
        [Caption("Fenvolin_LangId_BatchNumber")]
        public StringFieldProperty BatchNumber
        {
            // Copied from the batch's Number; it is the text the batch lookup displays.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_BatchNumber;
            }
        }
        
        /// <summary>
        /// Batch comment
        /// </summary>
        [FieldName("BatchComment")]
        [Description("Fenvolin_LangId_MaterialConsumptionBatchComment")]
        [Caption("Fenvolin_LangId_BatchComment")]
        public StringFieldProperty BatchComment
        {
            // Copied from the batch's Comment when the batch lookup refreshes.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_BatchComment;
            }
        }
        
        /// <summary>
        /// SerialNumber
        /// </summary>
        [FieldName("SerialNumber")]
        [Description("Fenvolin_LangId_MaterialConsumptionSerialNumber")]
        [Caption("Fenvolin_LangId_SerialNumber")]
        public StringFieldProperty SerialNumber
        {
            // Copied from the serial-number row's Number and shown for SerialNumberID.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_SerialNumber;
            }
        }
        
        /// <summary>
        /// Serial number comment
        /// </summary>
        [FieldName("SerialNumberComment")]
        [Description("Fenvolin_LangId_MaterialConsumptionSerialNumberComment")]
        [Caption("Fenvolin_LangId_SerialNumberComment")]
        public StringFieldProperty SerialNumberComment
        {
            // Copied from the serial-number row's Comment when SerialNumberID refreshes.
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return m_SerialNumberComment;
            }
        }
    }
    
    /// <summary>
    /// List of consumption records read from the AccMaterialConsumptions view. It declares one
    /// long-integer parameter with a default of -1, and BuildQuery uses that parameter to keep only
    /// one specification's rows.
    /// </summary>
    [DataSource(Zenvidex.Fenvolin.QB.Views.AccMaterialConsumptions)]
    [ComVisible(false)]
    [Param("AccountingSpecificationID", ParamType.LongInt, (-1))]
    [Caption("Fenvolin_LangId_MaterialConsumptions")]
    [ObjectTypeAttribute(SystemObjectTypes.AccountingResourceConsumptions)]
    public sealed class AccountingResourceConsumptions : BaseObjectList<AccountingResourceConsumption>, IAccountingResourceConsumptions
    {
    
        /// <summary>
        /// Sets the save statements once the list exists. The base setup runs first so that these
        /// assignments come after anything it sets.
        /// </summary>
        [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Created()
        {
            base.Created();
            // Insert, update and delete each get their own statement, and the list uses them when
            // it writes changed records back.
            this.InsertSQL = 99912.t();
            this.UpdateSQL = 100332.t();
            this.DeleteSQL = 100752.t();
        }
        
        [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void BuildQuery()
        {
            base.BuildQuery();
            // Only the first query of the select is filtered.
            Zenvidex.Fenvolin.QB.SelectQuery query = this.SelectSqlQuery.FirstQuery;
            // Finds the view in the From clause by this list's alias and casts it to the view
            // type, so its columns can be named in the filter. A source of another type here would
            // throw on the cast.
            Zenvidex.Fenvolin.QB.Schema.Views.AccMaterialConsumptions source_0 = ((Zenvidex.Fenvolin.QB.Schema.Views.AccMaterialConsumptions)(query.From[this.DataSourceAlias()]));
            // Adds the query parameter as a long integer, the same type as the
            // AccountingSpecificationID declared on the class.
            Zenvidex.Fenvolin.QB.QueryParameter v_AccountingSpecificationID = this.SelectSqlQuery.Parameters.Add(100854.t(), PropertyType.LongInt);
            // Keeps only rows whose AccSpecificationID equals the parameter, so one load returns
            // the records of a single specification.
            query.Where.EqualTo(source_0.AccSpecificationID, v_AccountingSpecificationID);
        }
        
        /// <summary>
        /// Each property below looks up a field definition in PropertyDefs by key and casts it to
        /// FieldPropertyDef; the definitions describe the columns of the record class above, not
        /// values of a single row.
        /// </summary>
        public FieldPropertyDef AccSpecificationID
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32358.t()]));
            }
        }
        
        public FieldPropertyDef NomenclatureID
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32472.t()]));
            }
        }
        
        public FieldPropertyDef MeasureID
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32504.t()]));
            }
        }
        
        public FieldPropertyDef Quantity
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32526.t()]));
            }
        }
        
        public FieldPropertyDef ResourceMeasureID
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32398.t()]));
            }
        }
        
        public FieldPropertyDef ResourceQuantity
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32436.t()]));
            }
        }
        
        /// <summary>
        /// Definition for the batch lookup column; it returns metadata, not the batch a record
        /// points to.
        /// </summary>
        public FieldPropertyDef NomenclatureBatchID
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32546.t()]));
            }
        }
        
        public FieldPropertyDef SerialNumberID
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32588.t()]));
            }
        }
        
        public FieldPropertyDef Comment
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[31842.t()]));
            }
        }
        
        public FieldPropertyDef NomenclatureNotation
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32620.t()]));
            }
        }
        
        public FieldPropertyDef NomenclatureName
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32664.t()]));
            }
        }
        
        public FieldPropertyDef MeasureNotation
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32700.t()]));
            }
        }
        
        public FieldPropertyDef MeasureName
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32734.t()]));
            }
        }
        
        public FieldPropertyDef ResourceMeasureNotation
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32760.t()]));
            }
        }
        
        public FieldPropertyDef ResourceMeasureName
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32810.t()]));
            }
        }
        
        public FieldPropertyDef BatchNumber
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32852.t()]));
            }
        }
        
        public FieldPropertyDef BatchComment
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32878.t()]));
            }
        }
        
        public FieldPropertyDef SerialNumber
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32906.t()]));
            }
        }
        
        /// <summary>
        /// The last definition matches the record's last field, so every field of the record has a
        /// matching definition here.
        /// </summary>
        public FieldPropertyDef SerialNumberComment
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((FieldPropertyDef)(PropertyDefs[32934.t()]));
            }
        }
    }
}
