/*
 * Models one component: a nomenclature item placed in a component collection, with a number,
 * quantity, unit of measure, link type and comment. It also holds copies of the owning
 * collection's link type, status and comment. Every field is a property object created once in the
 * constructor and bound to this component, and the getters hand out those same objects. Attributes
 * on each getter give the database field name and the caption and description keys, and mark which
 * values are required. Lookup properties hold IDs, while the string properties beside them carry
 * the notation, name, comment or UID of the same record.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Zenvidex.Fenvolin.QB;

    [ComVisible(false)]
    [ObjectType(SystemObjectTypes.Components)]
    [Caption("Fenvolin_Components_Component")]
    public sealed class ArrangedComponent : NamedMultiArrangedObject, IComponent
    {
        /// <summary>
        /// Every field is readonly and assigned exactly once in the constructor, so each property
        /// object lives as long as its component.
        /// </summary>
        readonly StringFieldProperty fNumber;

        /// <summary>
        /// The component's own link type: a lookup ID followed by the notation, comment and UID
        /// strings for that same link type.
        /// </summary>
        readonly LinkTypeLookupProperty fLinkTypeID;
        readonly StringFieldProperty fLinkTypeNotation;
        readonly StringFieldProperty fLinkTypeComment;
        readonly StringFieldProperty fLinkTypeUID;

        /// <summary>
        /// Quantity is the only numeric field, held as a FloatFieldProperty and paired with the
        /// measure fields below.
        /// </summary>
        readonly FloatFieldProperty fQuantity;

        /// <summary>
        /// Unit of measure: a lookup ID plus its notation and name.
        /// </summary>
        readonly MeasureLookupProperty fMeasureID;
        readonly StringFieldProperty fMeasureNotation;
        readonly StringFieldProperty fMeasureName;

        readonly StringFieldProperty fComment;

        /// <summary>
        /// The owning collection: a lookup ID plus its notation and name.
        /// </summary>
        readonly ComponentCollectionLookupProperty fCollectionID;
        readonly StringFieldProperty fCollectionNotation;
        readonly StringFieldProperty fCollectionName;

        /// <summary>
        /// The collection's own link type, kept apart from the component's link type above, so the
        /// two can differ.
        /// </summary>
        readonly LinkTypeLookupProperty fCollectionLinkTypeID;
        readonly StringFieldProperty fCollectionLinkTypeNotation;
        readonly StringFieldProperty fCollectionLinkTypeComment;
        readonly StringFieldProperty fCollectionLinkTypeUID;

        /// <summary>
        /// The collection's status, held as a lookup ID with its notation, name and UID.
        /// </summary>
        readonly StatusLookupProperty fCollectionStatusID;
        readonly StringFieldProperty fCollectionStatusNotation;
        readonly StringFieldProperty fCollectionStatusName;
        readonly StringFieldProperty fCollectionStatusUID;

        readonly StringFieldProperty fCollectionComment;

        /// <summary>
        /// The nomenclature item this component refers to: a lookup ID plus its notation and name.
        /// </summary>
        readonly NomenclatureLookupProperty fNomenclatureID;
        readonly StringFieldProperty fNomenclatureNotation;
        readonly StringFieldProperty fNomenclatureName;
        readonly StringFieldProperty fSpecification;
        readonly StringFieldProperty fPlanChKindName;
        readonly StringFieldProperty fUsingRuleName;
        readonly StringFieldProperty fNodeCode;
        readonly StringFieldProperty fPackingRuleCode;
        readonly StringFieldProperty fDosageForm;
        readonly StringFieldProperty fPackingDesc;
        readonly StringFieldProperty fPackingRule;

        /// <summary>
        /// Creates every property object with this component as its owner, in field declaration
        /// order. No getter creates or replaces one later, so references taken from a getter stay
        /// valid for the component's lifetime.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArrangedComponent()
        {
            this.fNumber = new StringFieldProperty(this);

            this.fLinkTypeID = new LinkTypeLookupProperty(this);
            this.fLinkTypeNotation = new StringFieldProperty(this);
            this.fLinkTypeComment = new StringFieldProperty(this);
            this.fLinkTypeUID = new StringFieldProperty(this);

            this.fQuantity = new FloatFieldProperty(this);

            this.fMeasureID = new MeasureLookupProperty(this);
            this.fMeasureNotation = new StringFieldProperty(this);
            this.fMeasureName = new StringFieldProperty(this);

            this.fComment = new StringFieldProperty(this);

            this.fCollectionID = new ComponentCollectionLookupProperty(this);
            this.fCollectionNotation = new StringFieldProperty(this);
            this.fCollectionName = new StringFieldProperty(this);

            this.fCollectionLinkTypeID = new LinkTypeLookupProperty(this);
            this.fCollectionLinkTypeNotation = new StringFieldProperty(this);
            this.fCollectionLinkTypeComment = new StringFieldProperty(this);
            this.fCollectionLinkTypeUID = new StringFieldProperty(this);

            this.fCollectionStatusID = new StatusLookupProperty(this);
            this.fCollectionStatusNotation = new StringFieldProperty(this);
            this.fCollectionStatusName = new StringFieldProperty(this);
            this.fCollectionStatusUID = new StringFieldProperty(this);

            this.fCollectionComment = new StringFieldProperty(this);

            this.fNomenclatureID = new NomenclatureLookupProperty(this);
            this.fNomenclatureNotation = new StringFieldProperty(this);
            this.fNomenclatureName = new StringFieldProperty(this);
            this.fSpecification = new StringFieldProperty(this);
            this.fPlanChKindName = new StringFieldProperty(this);
            this.fUsingRuleName = new StringFieldProperty(this);
            this.fNodeCode = new StringFieldProperty(this);
            this.fPackingRuleCode = new StringFieldProperty(this);
            this.fDosageForm = new StringFieldProperty(this);
            this.fPackingDesc = new StringFieldProperty(this);
            this.fPackingRule = new StringFieldProperty(this);
        }

        /// <summary>
        /// Overrides ID only to attach attributes, and the getter returns base.ID unchanged. The
        /// attributes mark it required and as the key property, stored in field ID, with object
        /// type Components and the ID role.
        /// </summary>
        [IsRequired]
        [IsKeyProperty]
        [Caption("Fenvolin_IDSTRING")]
        [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        [FieldName("ID")]
        [ObjectType(SystemObjectTypes.Components)]
        [PropertyRole(PropertyRole.ID)]
        public override IdFieldProperty ID { [MethodImpl(MethodImplOptions.NoInlining)] get { return base.ID; } }

        [FieldName("Number")]
        [Caption("Fenvolin_Number")]
        [Description("Fenvolin_Number")]
        public StringFieldProperty Number { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fNumber; } }

        /// <summary>
        /// All four link type members carry IsRequired, not only the lookup ID.
        /// </summary>
        [FieldName("LinkTypeID")]
        [IsRequired]
        [Caption("Fenvolin_ComponentCollections_LinkTypeID")]
        [Description("Fenvolin_Components_LinkTypeIdentifierDescription")]
        public LinkTypeLookupProperty LinkTypeID { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fLinkTypeID; } }

        [FieldName("LinkTypeNotation")]
        [Caption("Fenvolin_ComponentCollections_LinkTypeNotation")]
        [IsRequired]
        [Description("Fenvolin_Components_LinkTypeNotationDescription")]
        public StringFieldProperty LinkTypeNotation { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fLinkTypeNotation; } }

        /// <summary>
        /// This member is stored as LinkTypeComment but uses the LinkTypeName caption and
        /// description keys.
        /// </summary>
        [FieldName("LinkTypeComment")]
        [IsRequired]
        [Caption("Fenvolin_ComponentCollections_LinkTypeName")]
        [Description("Fenvolin_Components_LinkTypeNameDescription")]
        public StringFieldProperty LinkTypeComment { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fLinkTypeComment; } }

        [FieldName("LinkTypeUID")]
        [IsRequired]
        [Caption("Fenvolin_ComponentCollections_LinkTypeUID")]
        [Description("Fenvolin_GUID")]
        public StringFieldProperty LinkTypeUID { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fLinkTypeUID; } }

        /// <summary>
        /// Quantity carries no IsRequired attribute, unlike the link type members.
        /// </summary>
        [FieldName("Quantity")]
        [Caption("Fenvolin_ComponentCollections_Quantity")]
        [Description("Fenvolin_Components_QuantityDescription")]
        public FloatFieldProperty Quantity { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fQuantity; } }

        /// <summary>
        /// None of the three measure members is marked required, so a component can carry a
        /// quantity with no unit.
        /// </summary>
        [FieldName("MeasureID")]
        [Caption("Fenvolin_ComponentCollections_MeasureID")]
        [Description("Fenvolin_Components_MeasureIdentifierDescription")]
        public MeasureLookupProperty MeasureID { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fMeasureID; } }

        [FieldName("MeasureNotation")]
        [Caption("Fenvolin_ComponentCollections_MeasureNotation")]
        [Description("Fenvolin_Components_MeasureNotationDescription")]
        public StringFieldProperty MeasureNotation { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fMeasureNotation; } }

        [FieldName("MeasureName")]
        [Caption("Fenvolin_ComponentCollections_MeasureName")]
        [Description("Fenvolin_Components_MeasureNameDescription")]
        public StringFieldProperty MeasureName { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fMeasureName; } }

        [FieldName("Comment")]
        [Caption("Fenvolin_Comment")]
        [Description("Fenvolin_Components_CommentDescription")]
        public StringFieldProperty Comment { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fComment; } }

        /// <summary>
        /// CollectionID and CollectionLinkTypeID are the only members marked QuickModeType.Always.
        /// Each has a Prefix naming its group, while CollectionStatusID has a Prefix without quick
        /// mode.
        /// </summary>
        [FieldName("CollectionID")]
        [Prefix("Collection")]
        [QuickMode(QuickModeType.Always)]
        [Caption("Fenvolin_Components_CollectionId")]
        [Description("Fenvolin_Components_CollectionIdDescription")]
        public ComponentCollectionLookupProperty CollectionID { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fCollectionID; } }

        [FieldName("CollectionNotation")]
        [Caption("Fenvolin_Components_CollectionNotation")]
        [Description("Fenvolin_Components_CollectionNotationDescription")]
        public StringFieldProperty CollectionNotation { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fCollectionNotation; } }

        [FieldName("CollectionName")]
        [Caption("Fenvolin_Components_CollectionName")]
        [Description("Fenvolin_Components_CollectionNameDescription")]
        public StringFieldProperty CollectionName { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fCollectionName; } }

        /// <summary>
        /// The collection's link type members are all required. They reuse the description keys of
        /// the component's own link type members and carry no captions, and the UID member has no
        /// description either.
        /// </summary>
        [Prefix("CollectionLinkType")]
        [FieldName("CollectionLinkTypeID")]
        [IsRequired]
        [QuickMode(QuickModeType.Always)]
        [Description("Fenvolin_Components_LinkTypeIdentifierDescription")]
        public LinkTypeLookupProperty CollectionLinkTypeID { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fCollectionLinkTypeID; } }

        [FieldName("CollectionLinkTypeNotation")]
        [IsRequired]
        [Description("Fenvolin_Components_LinkTypeNotationDescription")]
        public StringFieldProperty CollectionLinkTypeNotation { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fCollectionLinkTypeNotation; } }

        [FieldName("CollectionLinkTypeComment")]
        [IsRequired]
        [Description("Fenvolin_Components_LinkTypeNameDescription")]
        public StringFieldProperty CollectionLinkTypeComment { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fCollectionLinkTypeComment; } }

        [FieldName("CollectionLinkTypeUID")]
        [IsRequired]
        public StringFieldProperty CollectionLinkTypeUID { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fCollectionLinkTypeUID; } }

        /// <summary>
        /// Among the status members only CollectionStatusID is required; its notation, name and UID
        /// carry just a field name.
        /// </summary>
        [FieldName("CollectionStatusID")]
        [Prefix("CollectionStatus")]
        [IsRequired]
        public StatusLookupProperty CollectionStatusID { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fCollectionStatusID; } }

        [FieldName("CollectionStatusNotation")]
        public StringFieldProperty CollectionStatusNotation { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fCollectionStatusNotation; } }

        [FieldName("CollectionStatusName")]
        public StringFieldProperty CollectionStatusName { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fCollectionStatusName; } }

        [FieldName("CollectionStatusUID")]
        public StringFieldProperty CollectionStatusUID { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fCollectionStatusUID; } }

        /// <summary>
        /// CollectionComment carries only its field name, with no caption or description keys.
        /// </summary>
        [FieldName("CollectionComment")]
        public StringFieldProperty CollectionComment { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fCollectionComment; } }

        /// <summary>
        /// NomenclatureID is required. Its notation and name members below use literal English
        /// captions and descriptions instead of Fenvolin_ keys.
        /// </summary>
        [FieldName("NomenclatureID")]
        [IsRequired]
        [Caption("Fenvolin_NomenclatureIdentifier")]
        [Description("Fenvolin_Components_NomeclatureObjectIdentifierDescription")]
        public NomenclatureLookupProperty NomenclatureID { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fNomenclatureID; } }

        [FieldName("NomenclatureNotation")]
        [Caption("Nomenclature Item Notation")]
        [Description("Nomenclature Item Notation")]
        public StringFieldProperty NomenclatureNotation { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fNomenclatureNotation; } }

        [FieldName("NomenclatureName")]
        [Caption("Nomenclature Item Name")]
        [Description("Nomenclature Item Name")]
        public StringFieldProperty NomenclatureName { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fNomenclatureName; } }

        [FieldName("Specification")]
        public StringFieldProperty Specification { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fSpecification; } }

        [FieldName("PlanChKindName")]
        public StringFieldProperty PlanChKindName { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fPlanChKindName; } }

        [FieldName("UsingRuleName")]
        public StringFieldProperty UsingRuleName { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fUsingRuleName; } }

        [FieldName("NodeCode")]
        public StringFieldProperty NodeCode { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fNodeCode; } }

        [FieldName("PackingRuleCode")]
        public StringFieldProperty PackingRuleCode { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fPackingRuleCode; } }

        [FieldName("DosageForm")]
        public StringFieldProperty DosageForm { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fDosageForm; } }

        [FieldName("PackingDesc")]
        public StringFieldProperty PackingDesc { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fPackingDesc; } }

        [FieldName("PackingRule")]
        public StringFieldProperty PackingRule { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fPackingRule; } }

        /// <summary>
        /// Always throws NotSupportedException, and no state on the component is read or changed
        /// before it does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelInheritance()
        {
            throw new NotSupportedException();
        }
    }
}
