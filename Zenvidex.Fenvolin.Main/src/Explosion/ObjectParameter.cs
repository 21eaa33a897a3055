/*
 * Describes one parameter row in a tree of parameters, as the ObjectParameter class that derives
 * from TreeObject and implements IObjectParameter. Each column is held as a property object that
 * the constructor creates once and binds to this instance. The public properties hand out those
 * same objects. Attributes on the properties give each one its column name, its tree role (key,
 * parent, order, level), whether it is required, and how lookups and typed values map to columns.
 * The class keeps no other state and has no methods beyond the constructor.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main.Explosion
{
    /// <summary>
    /// Параметры объектов (номенклатуры или комплектующего)
    /// </summary>
    [Caption("Fenvolin_ObjectParameters_Parameter")]
    internal class ObjectParameter : TreeObject, IObjectParameter
    {
        /// <summary>
        /// Every field is readonly and holds a property object rather than a raw value, so code
        /// that reads or writes a column goes through the instance returned by the matching public
        /// property.
        /// </summary>
        private readonly IdentityFieldProperty id;
        private readonly IdFieldProperty ownerId;
        private readonly IdFieldProperty parentId;
        private readonly IntFieldProperty sortOrder;
        private readonly IntFieldProperty level;
        private readonly ParameterLookupProperty parameterId;
        private readonly StringFieldProperty parameterName;
        private readonly StringFieldProperty parameterNotation;
        private readonly StringFieldProperty parameterUid;
        private readonly StringFieldProperty paramType;
        private readonly StringFieldProperty parameterTypeName;
        /// <summary>
        /// The value, minimum and maximum use ParamFieldProperty rather than a single-typed
        /// property, because each one is spread over several typed columns tied to the ParamType
        /// column.
        /// </summary>
        private readonly ParamFieldProperty parameterValue;
        private readonly StringFieldProperty fullPath;
        private readonly ParamFieldProperty minParameterValue;
        private readonly ParamFieldProperty maxParameterValue;
        /// <summary>
        /// The four lookup fields hold identifiers of related records, while the string fields
        /// beside them carry that record's number, notation and name as separate columns; nothing
        /// shown here keeps them in step when an identifier changes.
        /// </summary>
        private readonly ComponentLookupProperty componentId;
        private readonly StringFieldProperty componentNumber;
        private readonly NomenclatureLookupProperty nomenclatureId;
        private readonly StringFieldProperty nomenclatureNotation;
        private readonly StringFieldProperty nomenclatureName;
        private readonly ComponentCollectionLookupProperty collectionId;
        private readonly StringFieldProperty collectionNotation;
        private readonly StringFieldProperty collectionName;
        private readonly NomenclatureLookupProperty ownerNomenclatureId;
        private readonly StringFieldProperty ownerNomenclatureNotation;
        private readonly StringFieldProperty ownerNomenclatureName;
        private readonly StringFieldProperty comment;

        /// <summary>
        /// Each property object is created with this instance as its owner. Because the fields are
        /// readonly, a new field can only be filled here; one left out would stay null, and its
        /// public property would then return null.
        /// </summary>
        public ObjectParameter()
        {
            // Creation order differs from declaration order, and nothing in this class depends on
            // either order.
            id = new IdentityFieldProperty(this);
            ownerId = new IdFieldProperty(this);
            parameterId = new ParameterLookupProperty(this);
            parentId = new IdFieldProperty(this);
            sortOrder = new IntFieldProperty(this);
            level = new IntFieldProperty(this);
            parameterNotation = new StringFieldProperty(this);
            parameterUid = new StringFieldProperty(this);
            parameterName = new StringFieldProperty(this);
            paramType = new StringFieldProperty(this);
            parameterTypeName = new StringFieldProperty(this);
            parameterValue = new ParamFieldProperty(this);
            fullPath = new StringFieldProperty(this);
            componentId = new ComponentLookupProperty(this);
            componentNumber = new StringFieldProperty(this);
            nomenclatureId = new NomenclatureLookupProperty(this);
            nomenclatureNotation = new StringFieldProperty(this);
            nomenclatureName = new StringFieldProperty(this);
            collectionId = new ComponentCollectionLookupProperty(this);
            collectionNotation = new StringFieldProperty(this);
            collectionName = new StringFieldProperty(this);
            ownerNomenclatureId = new NomenclatureLookupProperty(this);
            ownerNomenclatureNotation = new StringFieldProperty(this);
            ownerNomenclatureName = new StringFieldProperty(this);
            minParameterValue = new ParamFieldProperty(this);
            maxParameterValue = new ParamFieldProperty(this);
            comment = new StringFieldProperty(this);
        }

        #region Properties

        /// <summary>
        /// ID is the only property marked as both key property and key role, so it identifies the
        /// row and is required.
        /// </summary>
        [Caption("Fenvolin_IDSTRING")]
        [FieldName("ID")]
        [Description("Fenvolin_ObjectParameters_IdentifierDescription")]
        [IsKeyProperty]
        [IsRequired]
        [PropertyRole(PropertyRole.ID)]
        public IdentityFieldProperty ID => id;

        [Description("Fenvolin_ObjectParameters_ObjectIdentifierDescription")]
        [BindParam("@OwnerID")]
        [Caption("Fenvolin_ObjectID")]
        [IsRequired]
        [FieldName("OwnerId")]
        public IdFieldProperty OwnerID => ownerId;

        /// <summary>
        /// ParentID, SortOrder and Level carry the Parent, Order and Level roles that place the row
        /// in the tree; only ParentID is marked required.
        /// </summary>
        [Description("Fenvolin_ObjectParameters_ParentIdentifierDescription")]
        [PropertyRole(PropertyRole.ParentID)]
        [IsRequired]
        [FieldName("ParentId")]
        [Caption("Fenvolin_ParentID")]
        public IdFieldProperty ParentID => parentId;

        [PropertyRole(PropertyRole.OrderNumber)]
        [Description("Fenvolin_ObjectParameters_SortOrderDescription")]
        [FieldName("SortOrder")]
        [Caption("Fenvolin_SortOrder")]
        public IntFieldProperty SortOrder => sortOrder;

        [Description("Fenvolin_ObjectParameters_LevelDescription")]
        [PropertyRole(PropertyRole.HierarchyLevel)]
        [Caption("Fenvolin_Level")]
        [FieldName("Level")]
        public IntFieldProperty Level => level;

        /// <summary>
        /// ParameterID is the required lookup to the parameter itself, while the name, notation,
        /// UID and type name that follow are separate string columns.
        /// </summary>
        [FieldName("ParameterID")]
        [Caption("Fenvolin_ObjectParameters_ParameterIdentifier")]
        [Description("Fenvolin_ObjectParameters_ParameterIdentifierDescription")]
        [IsRequired]
        public ParameterLookupProperty ParameterID => parameterId;

        [Caption("Fenvolin_Name")]
        [FieldName("ParameterName")]
        [Description("Fenvolin_ObjectParameters_ParameterNameDescription")]
        public StringFieldProperty ParameterName => parameterName;

        [Caption("Fenvolin_Notation")]
        [FieldName("ParameterNotation")]
        [Description("Fenvolin_ObjectParameters_ParameterNotationDescription")]
        public StringFieldProperty ParameterNotation => parameterNotation;

        [Description("Fenvolin_ObjectParameters_UniqueIdentifierDescription")]
        [FieldName("ParameterUID")]
        [Caption("Fenvolin_ObjectParameters_UniqueIdentifier")]
        public StringFieldProperty ParameterUID => parameterUid;

        [Description("Fenvolin_ObjectParameters_ParameterTypeDescription")]
        [FieldName("ParamType")]
        [Caption("Fenvolin_ObjectParameters_ParamType")]
        public StringFieldProperty ParamType => paramType;

        /// <summary>
        /// The explicit interface member returns the same StringFieldProperty as the public
        /// ParamType, typed as IProperty, so both paths reach one object.
        /// </summary>
        IProperty IObjectParameter.ParamType => ParamType;

        [Description("Fenvolin_ObjectParameters_ParameterTypeNameDescription")]
        [FieldName("ParameterTypeName")]
        [Caption("Fenvolin_ObjectParameters_TypeName")]
        public StringFieldProperty ParameterTypeName => parameterTypeName;

        /// <summary>
        /// The value has one column per kind (BoolValue, IntValue, StringValue, DateValue,
        /// FloatValue) and names ParamType as its type column. Its plain FieldName repeats the
        /// string column, so for a string parameter the default and the typed column are both
        /// StringValue.
        /// </summary>
        [BoolFieldName("BoolValue")]
        [IsRequired]
        [Description("Fenvolin_ObjectParameters_ParameterValueDescription")]
        [IntFieldName("IntValue")]
        [StringFieldName("StringValue")]
        [DateTimeFieldName("DateValue")]
        [FloatFieldName("FloatValue")]
        [Caption("Fenvolin_ObjectParameters_Value")]
        [ParamTypeFieldName("ParamType")]
        [FieldName("StringValue")]
        public ParamFieldProperty ParameterValue => parameterValue;

        [FieldName("FullPath")]
        [Caption("Fenvolin_FullPath")]
        [Description("Fenvolin_FullPath")]
        public StringFieldProperty FullPath => fullPath;

        /// <summary>
        /// The minimum is marked for read access only and follows the same layout as the value,
        /// with the Min prefix on each typed column. For the integer kind, the value and its
        /// minimum are named by IntValue and MinIntValue.
        /// </summary>
        [PropertyAccess(PropertyAccess.None)]
        [Description("Fenvolin_ObjectParameters_MinimumParameterValue")]
        [FloatFieldName("MinFloatValue")]
        [DateTimeFieldName("MinDateValue")]
        [StringFieldName("MinStringValue")]
        [BoolFieldName("MinBoolValue")]
        [ParamTypeFieldName("ParamType")]
        [IntFieldName("MinIntValue")]
        [FieldName("MinStringValue")]
        [Caption("Fenvolin_LangId_MinimumValue")]
        public ParamFieldProperty MinParameterValue => minParameterValue;

        /// <summary>
        /// The maximum mirrors the minimum with Max columns and read-only access. For the float
        /// kind, the value, minimum and maximum are named by FloatValue, MinFloatValue and
        /// MaxFloatValue.
        /// </summary>
        [ParamTypeFieldName("ParamType")]
        [IntFieldName("MaxIntValue")]
        [Description("Fenvolin_ObjectParameters_MaximumParameterValue")]
        [PropertyAccess(PropertyAccess.None)]
        [StringFieldName("MaxStringValue")]
        [BoolFieldName("MaxBoolValue")]
        [FloatFieldName("MaxFloatValue")]
        [DateTimeFieldName("MaxDateValue")]
        [FieldName("MaxStringValue")]
        [Caption("Fenvolin_ObjectParameters_MaximumValue")]
        public ParamFieldProperty MaxParameterValue => maxParameterValue;

        /// <summary>
        /// ComponentID is a quick lookup with an empty prefix, and it names NomenclatureNotation as
        /// its display property, a column that the NomenclatureID lookup below also relies on.
        /// </summary>
        [QuickMode(QuickModeType.Always)]
        [Prefix("")]
        [DisplayProperty("NomenclatureNotation")]
        [FieldName("ComponentID")]
        [Description("Fenvolin_Components_ComponentIdentifierDescription")]
        [Caption("Fenvolin_Components_ComponentId")]
        public ComponentLookupProperty ComponentID => componentId;

        [Description("Fenvolin_Main_Explosion_ComponentNumber")]
        [FieldName("ComponentNumber")]
        [Caption("Fenvolin_Main_Explosion_ComponentNumber")]
        public StringFieldProperty ComponentNumber => componentNumber;

        /// <summary>
        /// NomenclatureID and OwnerNomenclatureID share one lookup type and differ only in prefix,
        /// Nomenclature versus OwnerNomenclature. Changing either prefix changes which pair of
        /// columns each lookup is tied to.
        /// </summary>
        [Description("Fenvolin_NomenclatureIdentifier")]
        [Prefix("Nomenclature")]
        [Caption("Fenvolin_NomenclatureIdentifier")]
        [QuickMode(QuickModeType.Always)]
        [FieldName("NomenclatureID")]
        public NomenclatureLookupProperty NomenclatureID => nomenclatureId;

        [Caption("Fenvolin_Main_ObjectNotation")]
        [Description("Fenvolin_Main_ObjectNotation")]
        [FieldName("NomenclatureNotation")]
        public StringFieldProperty NomenclatureNotation => nomenclatureNotation;

        [Caption("Fenvolin_Main_ObjectName")]
        [Description("Fenvolin_Main_ObjectName")]
        [FieldName("NomenclatureName")]
        public StringFieldProperty NomenclatureName => nomenclatureName;

        /// <summary>
        /// CollectionID is the quick lookup to the component collection under the Collection
        /// prefix, with its notation and name held in the two string columns that follow.
        /// </summary>
        [Description("Fenvolin_Components_CollectionId")]
        [QuickMode(QuickModeType.Always)]
        [Caption("Fenvolin_Components_CollectionId")]
        [FieldName("CollectionID")]
        [Prefix("Collection")]
        public ComponentCollectionLookupProperty CollectionID => collectionId;

        [Caption("Fenvolin_Main_Explosion_CollectionNotation")]
        [FieldName("CollectionNotation")]
        [Description("Fenvolin_Main_Explosion_CollectionNotation")]
        public StringFieldProperty CollectionNotation => collectionNotation;

        [Description("Fenvolin_Main_Explosion_CollectionName")]
        [Caption("Fenvolin_Main_Explosion_CollectionName")]
        [FieldName("CollectionName")]
        public StringFieldProperty CollectionName => collectionName;

        /// <summary>
        /// The owner nomenclature reuses the caption and description of NomenclatureID, so the two
        /// can look alike in the UI even though they are different columns.
        /// </summary>
        [QuickMode(QuickModeType.Always)]
        [Prefix("OwnerNomenclature")]
        [Caption("Fenvolin_NomenclatureIdentifier")]
        [Description("Fenvolin_NomenclatureIdentifier")]
        [FieldName("OwnerNomenclatureID")]
        public NomenclatureLookupProperty OwnerNomenclatureID => ownerNomenclatureId;

        [Description("Fenvolin_Main_Explosion_NomenclatureNotation")]
        [Caption("Fenvolin_Main_Explosion_NomenclatureNotation")]
        [FieldName("OwnerNomenclatureNotation")]
        public StringFieldProperty OwnerNomenclatureNotation => ownerNomenclatureNotation;

        [Caption("Fenvolin_Main_Explosion_NomenclatureName")]
        [Description("Fenvolin_Main_Explosion_NomenclatureName")]
        [FieldName("OwnerNomenclatureName")]
        public StringFieldProperty OwnerNomenclatureName => ownerNomenclatureName;

        /// <summary>
        /// Comment is free text with no required or read-only marking, so it is the only
        /// descriptive column here that the row itself edits apart from the lookups.
        /// </summary>
        [Caption("Fenvolin_Comment")]
        [Description("Fenvolin_Comment")]
        [FieldName("Comment")]
        public StringFieldProperty Comment => comment;

        #endregion
    }
}
