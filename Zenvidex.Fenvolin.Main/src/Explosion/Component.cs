/*
 * Extends the base component record with fifteen fields for the source side of a link: the source
 * component and its number, plus the nomenclature, owner nomenclature, collection and link type.
 * Each of the last four is a lookup paired with notation, name, comment or UID strings. The
 * constructor builds every field once and hands each one the record itself, and the properties
 * only return those instances. Each property's attributes supply its field name, caption and
 * description keys. Lookups also get a prefix and a quick mode.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main.Explosion
{
    /// <summary>
    /// nameof turns the resource member into its name as text. Renaming or removing that Strings
    /// entry therefore fails the build rather than silently losing the caption.
    /// </summary>
    [Caption(nameof(Strings.Fenvolin_Components_Component))]
    internal sealed class Component : BaseComponent
    {
        /// <summary>
        /// These fields are readonly and assigned only in the constructor. Each property therefore
        /// returns the same field object for the whole life of the record.
        /// </summary>
        private readonly ComponentLookupProperty _sourceComponentId;
        private readonly StringFieldProperty _sourceComponentNumber;
        private readonly LinkTypeLookupProperty _sourceLinkTypeId;
        private readonly StringFieldProperty _sourceLinkTypeComment;
        private readonly StringFieldProperty _sourceLinkTypeNotation;
        private readonly StringFieldProperty _sourceLinkTypeUID;
        private readonly NomenclatureLookupProperty _sourceNomenclatureId;
        private readonly StringFieldProperty _sourceNomenclatureName;
        private readonly StringFieldProperty _sourceNomenclatureNotation;
        private readonly NomenclatureLookupProperty _sourceOwnerNomenclatureId;
        private readonly StringFieldProperty _sourceOwnerNomenclatureName;
        private readonly StringFieldProperty _sourceOwnerNomenclatureNotation;
        private readonly ComponentCollectionLookupProperty _sourceCollectionId;
        private readonly StringFieldProperty _sourceCollectionName;
        private readonly StringFieldProperty _sourceCollectionNotation;
        
        /// <summary>
        /// Every field is created with this record as its constructor argument. The creation order
        /// differs from the declaration order, but each call is passed only this.
        /// </summary>
        public Component()
        {
            _sourceComponentId = new ComponentLookupProperty(this);
            _sourceComponentNumber = new StringFieldProperty(this);
            _sourceNomenclatureId = new NomenclatureLookupProperty(this);
            _sourceNomenclatureName = new StringFieldProperty(this);
            _sourceNomenclatureNotation = new StringFieldProperty(this);
            _sourceCollectionId = new ComponentCollectionLookupProperty(this);
            _sourceCollectionNotation = new StringFieldProperty(this);
            _sourceCollectionName = new StringFieldProperty(this);
            _sourceOwnerNomenclatureId = new NomenclatureLookupProperty(this);
            _sourceOwnerNomenclatureNotation = new StringFieldProperty(this);
            _sourceOwnerNomenclatureName = new StringFieldProperty(this);
            _sourceLinkTypeId = new LinkTypeLookupProperty(this);
            _sourceLinkTypeNotation = new StringFieldProperty(this);
            _sourceLinkTypeComment = new StringFieldProperty(this);
            _sourceLinkTypeUID = new StringFieldProperty(this);
        }

		/// <summary>
		/// The display attribute names SourceNomenclatureNotation. The prefix is empty, unlike the
		/// other lookups, whose prefix is the leading text of their companion string properties.
		/// </summary>
		[DisplayProperty(nameof(SourceNomenclatureNotation))]
		[QuickMode(QuickModeType.Always)]
		[Description(nameof(Strings.Fenvolin_Components_SourceComponentIdDescription))]
		[Prefix("")]
		[FieldName(nameof(SourceComponentID))]
		[Caption(nameof(Strings.Fenvolin_Components_SourceComponentID))]
		public ComponentLookupProperty SourceComponentID
            => _sourceComponentId;        

		[FieldName(nameof(SourceComponentNumber))]
		[Description(nameof(Strings.Fenvolin_Components_SourceComponentNumberDescription))]
		[Caption(nameof(Strings.Fenvolin_Components_SourceComponentNumber))]
		public StringFieldProperty SourceComponentNumber
            => _sourceComponentNumber;       

		/// <summary>
		/// The prefix SourceNomenclature is the start of SourceNomenclatureNotation and
		/// SourceNomenclatureName below.
		/// </summary>
		[FieldName(nameof(SourceNomenclatureID))]
		[QuickMode(QuickModeType.Always)]
		[Description(nameof(Strings.Fenvolin_Components_SourceNomenclatureId))]
		[Caption(nameof(Strings.Fenvolin_Components_SourceNomenclatureId))]
		[Prefix("SourceNomenclature")]
		public NomenclatureLookupProperty SourceNomenclatureID
            => _sourceNomenclatureId;       

		/// <summary>
		/// The caption and description use the same resource key, so both show the same text.
		/// </summary>
		[FieldName(nameof(SourceNomenclatureNotation))]
		[Caption(nameof(Strings.Fenvolin_Components_SourceComponentNotation))]
		[Description(nameof(Strings.Fenvolin_Components_SourceComponentNotation))]
		public StringFieldProperty SourceNomenclatureNotation
			=> _sourceNomenclatureNotation;
        
        [FieldName(nameof(SourceNomenclatureName))]
		[Caption(nameof(Strings.Fenvolin_Components_SourceComponentName))]
		[Description(nameof(Strings.Fenvolin_Components_SourceComponentName))]
		public StringFieldProperty SourceNomenclatureName
			=> _sourceNomenclatureName;

		/// <summary>
		/// The prefix SourceCollection is the start of SourceCollectionNotation and
		/// SourceCollectionName below.
		/// </summary>
		[FieldName(nameof(SourceCollectionID))]
		[Prefix("SourceCollection")]
		[QuickMode(QuickModeType.Always)]
		[Description(nameof(Strings.Fenvolin_Components_SourceCollectionIdDescription))]
		[Caption(nameof(Strings.Fenvolin_Components_SourceCollectionId))]
		public ComponentCollectionLookupProperty SourceCollectionID
			=> _sourceCollectionId;

		[FieldName(nameof(SourceCollectionNotation))]
		[Caption(nameof(Strings.Fenvolin_Components_SourceCollectionNotation))]
		[Description(nameof(Strings.Fenvolin_Components_SourceCollectionNotationDescription))]
		public StringFieldProperty SourceCollectionNotation
			=> _sourceCollectionNotation;

		[FieldName(nameof(SourceCollectionName))]
		[Caption(nameof(Strings.Fenvolin_Components_SourceCollectionName))]
		[Description(nameof(Strings.Fenvolin_Components_SourceCollectionNameDescription))]
		public StringFieldProperty SourceCollectionName
			=> _sourceCollectionName;

		/// <summary>
		/// This uses the same caption key as SourceNomenclatureID, so both lookups carry identical
		/// caption text. Only their description keys differ.
		/// </summary>
		[FieldName(nameof(SourceOwnerNomenclatureID))]
		[Caption(nameof(Strings.Fenvolin_Components_SourceNomenclatureId))]
		[Prefix("SourceOwnerNomenclature")]
		[Description(nameof(Strings.Fenvolin_Components_SourceNomenclatureIDDescription))]
		[QuickMode(QuickModeType.Always)]
		public NomenclatureLookupProperty SourceOwnerNomenclatureID
			=> _sourceOwnerNomenclatureId;

		[FieldName(nameof(SourceOwnerNomenclatureNotation))]
		[Caption(nameof(Strings.Fenvolin_Components_SourceNomenclature))]
		[Description(nameof(Strings.Fenvolin_Components_SourceNomenclatureNotationDescription))]
		public StringFieldProperty SourceOwnerNomenclatureNotation
			=> _sourceOwnerNomenclatureNotation;

		[FieldName(nameof(SourceOwnerNomenclatureName))]
		[Caption(nameof(Strings.Fenvolin_Components_SourceNomenclatureName))]
		[Description(nameof(Strings.Fenvolin_Components_SourceNomenclatureNameDescription))]
		public StringFieldProperty SourceOwnerNomenclatureName
			=> _sourceOwnerNomenclatureName;

		/// <summary>
		/// The link type lookup and its three string companions are the only members here marked
		/// IsRequired. The prefix SourceLinkType is the start of each companion's name.
		/// </summary>
		[FieldName(nameof(SourceLinkTypeID))]
		[Prefix("SourceLinkType")]
		[QuickMode(QuickModeType.Always)]
		[IsRequired]
		[Description(nameof(Strings.Fenvolin_Components_LinkTypeIdentifierDescription))]
		[Caption(nameof(Strings.Fenvolin_Components_SourceLinkTypeID))]
		public LinkTypeLookupProperty SourceLinkTypeID
			=> _sourceLinkTypeId;

		[FieldName(nameof(SourceLinkTypeNotation))]
		[IsRequired]
		[Caption(nameof(Strings.Fenvolin_ComponentCollections_LinkType))]
		[Description(nameof(Strings.Fenvolin_Components_LinkTypeNotationDescription))]
		public StringFieldProperty SourceLinkTypeNotation
			=> _sourceLinkTypeNotation;
		
        /// <summary>
        /// The caption key is LinkTypeName, although this field is the comment string paired with
        /// the source link type.
        /// </summary>
        [FieldName(nameof(SourceLinkTypeComment))]
		[IsRequired]
		[Caption(nameof(Strings.Fenvolin_ComponentCollections_LinkTypeName))]
		[Description(nameof(Strings.Fenvolin_Components_LinkTypeNameDescription))]
		public StringFieldProperty SourceLinkTypeComment
			=> _sourceLinkTypeComment;

		/// <summary>
		/// The caption and description both use the GUID key. The value is held as a string field,
		/// not as a typed identifier.
		/// </summary>
		[FieldName(nameof(SourceLinkTypeUID))]
		[IsRequired]
		[Caption(nameof(Strings.Fenvolin_GUID))]
		[Description(nameof(Strings.Fenvolin_GUID))]
		public StringFieldProperty SourceLinkTypeUID
			=> _sourceLinkTypeUID;
	}
}
