/*
 * Exposes localized texts as read-only static properties, one per resource entry. Each getter
 * builds its resource key when it is called, by passing a fixed integer to
 * ProtectedStrings.StringTable.Get, and then asks ResourceManager for that key in resourceCulture.
 * Nothing is cached in this class, so the next read picks up any change to resourceCulture. The
 * getters share only those two members and need no particular call order. Captions and their
 * ...Description texts are separate entries with separate indices, so each must exist in the
 * resources on its own.
 */
namespace Zenvidex.Fenvolin.Data.Lang {
    internal partial class DataStrings {
        
        /// <summary>
        /// No field keeps the result, so every read repeats the whole lookup and returns whatever
        /// the current resourceCulture resolves to at that moment.
        /// </summary>
        internal static string Vogbit_CalculatedDocuments_Sum {
            // NoInlining stops the JIT from folding this getter into its callers. Each read stays
            // a real call to this method and shows as its own frame in stack traces.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // GetString returns null when no culture in the fallback chain, down to the
                // neutral resources, holds the key. Callers that format or display this text
                // should be ready for null.
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(165912), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a separate entry from Vogbit_CalculatedDocuments_Sum, with its own index. A
        /// translation can supply one of the two while the other falls back to neutral text.
        /// </summary>
        internal static string Vogbit_CalculatedDocuments_SumDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // When resourceCulture is null, ResourceManager resolves the text for the calling
                // thread's CurrentUICulture. The same property can then return different languages
                // on different threads.
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(165976), resourceCulture);
            }
        }
        
        /// <summary>
        /// Every index passed to StringTable.Get in this class is distinct. A getter copied to add
        /// a new text needs a new index; otherwise it returns the text of the getter it was copied
        /// from.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_CalculatedDocumentIdentifier {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(166062), resourceCulture);
            }
        }
        
        /// <summary>
        /// This description is a separate lookup from the identifier caption above. A resource file
        /// that lacks it yields neutral text or null here, while the caption still resolves.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_CalculatedDocumentIdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(166186), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Specification and SpecificationItem getters differ only in name and index. Each
        /// resolves independently, so one can be translated while the other falls back.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_CalculatedDocumentSpecification {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(166332), resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for an item resolves through its own key, not by appending anything to the
        /// specification text above. Both strings must be kept in the resources.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_CalculatedDocumentSpecificationItem {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(166462), resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the caption is localized here. Cost values themselves are not formatted by this
        /// class, so any currency or number formatting for the culture is up to the caller.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_Cost {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(166600), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is paired by name with Vogbit_CalculatedSpecifications_Cost, but it is stored and
        /// looked up as a separate resource.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_CostDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(166676), resourceCulture);
            }
        }
        
        /// <summary>
        /// It is resolved in the same way as the field captions. The returned string is handed back
        /// unchanged, with no trimming or formatting.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_IdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(166774), resourceCulture);
            }
        }
        
        /// <summary>
        /// The MeasureIdentifier caption for calculated specifications is distinct from the
        /// ComponentCollections measure texts further down, even where the wording may match.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_MeasureIdentifier {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(166884), resourceCulture);
            }
        }
        
        internal static string Vogbit_CalculatedSpecifications_MeasureIdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(166986), resourceCulture);
            }
        }
        
        /// <summary>
        /// Notation and its description below are two entries. Renaming either one in the resources
        /// breaks only that getter.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_MeasureNotation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(167110), resourceCulture);
            }
        }
        
        internal static string Vogbit_CalculatedSpecifications_MeasureNotationDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(167208), resourceCulture);
            }
        }
        
        /// <summary>
        /// This lookup is independent of NomenclatureName and NomenclatureNotation. Each
        /// nomenclature text has its own index and entry.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_NomenclatureIdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(167328), resourceCulture);
            }
        }
        
        /// <summary>
        /// The caption is read fresh on each call. A user interface that caches it after startup
        /// will not follow a later culture change.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_NomenclatureName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(167462), resourceCulture);
            }
        }
        
        internal static string Vogbit_CalculatedSpecifications_NomenclatureNameDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(167562), resourceCulture);
            }
        }
        
        /// <summary>
        /// This follows the same caption-plus-description layout as the measure notation getters
        /// above, with its own indices.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_NomenclatureNotation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(167684), resourceCulture);
            }
        }
        
        internal static string Vogbit_CalculatedSpecifications_NomenclatureNotationDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(167792), resourceCulture);
            }
        }
        
        /// <summary>
        /// This Quantity text belongs to calculated specifications.
        /// Vogbit_ComponentCollections_Quantity further down is a different entry with a different
        /// index.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_Quantity {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(167922), resourceCulture);
            }
        }
        
        /// <summary>
        /// It is returned exactly as stored, so any placeholders in the text are filled by the
        /// caller, not here.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_QuantityDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(168006), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is separate from Vogbit_CalculatedDocuments_Sum at the top of the class. Both must
        /// be kept even if their translations read the same.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_Sum {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(168112), resourceCulture);
            }
        }
        
        /// <summary>
        /// It resolves independently of the Sum caption, and null is possible if neither the
        /// culture nor the neutral resources contain it.
        /// </summary>
        internal static string Vogbit_CalculatedSpecifications_SumDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(168186), resourceCulture);
            }
        }
        
        /// <summary>
        /// This short shared text carries no group segment in its name but is looked up like the
        /// field texts. If ResourceManager finds no usable resources at all, it throws
        /// MissingManifestResourceException instead of returning null.
        /// </summary>
        internal static string Vogbit_Cancel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(168282), resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter touches only ResourceManager, resourceCulture and StringTable, so reading it
        /// needs no other state of this class.
        /// </summary>
        internal static string Vogbit_CannotFindZenvidexIni {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(168312), resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts under the ClassifiedObjects group are descriptions only in this class. They
        /// resolve by index like the rest.
        /// </summary>
        internal static string Vogbit_ClassifiedObjects_NameDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(168364), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is an independent entry; changing its text does not affect the components' notation
        /// descriptions further down.
        /// </summary>
        internal static string Vogbit_ClassifiedObjects_ObjectNotationDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(168448), resourceCulture);
            }
        }
        
        /// <summary>
        /// This shared Comment caption is one entry. The group-specific comment descriptions below
        /// are separate, each with its own key.
        /// </summary>
        internal static string Vogbit_Comment {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(168552), resourceCulture);
            }
        }
        
        /// <summary>
        /// Singular and plural forms are separate entries (Collection here, Collections next).
        /// Neither is derived from the other, so both need translating.
        /// </summary>
        internal static string Vogbit_ComponentCollections_Collection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(168584), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_Collections {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(168664), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is separate from Vogbit_Components_CommentDescription further down, though both
        /// describe a comment field in different groups.
        /// </summary>
        internal static string Vogbit_ComponentCollections_CommentDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(168746), resourceCulture);
            }
        }
        
        /// <summary>
        /// The caption is localized, but date values are not formatted by this class.
        /// Culture-specific date display stays with the caller.
        /// </summary>
        internal static string Vogbit_ComponentCollections_CreateDate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(168842), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_CreateDateDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(168922), resourceCulture);
            }
        }
        
        /// <summary>
        /// Creator, CreatorId, CreatorIdDescription and CreatorNameDescription are four separate
        /// entries. There is no CreatorName caption getter among them, only its description.
        /// </summary>
        internal static string Vogbit_ComponentCollections_Creator {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(169024), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_CreatorId {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(169098), resourceCulture);
            }
        }
        
        /// <summary>
        /// The description is resolved per call with resourceCulture, like its caption. The two can
        /// differ in language if only one has been translated.
        /// </summary>
        internal static string Vogbit_ComponentCollections_CreatorIdDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(169176), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_CreatorNameDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(169276), resourceCulture);
            }
        }
        
        /// <summary>
        /// The matching description getter is named CreatorRegistrationCodeDescription, not
        /// CreatorRegCodeDescription. A search by the short form alone will not find it.
        /// </summary>
        internal static string Vogbit_ComponentCollections_CreatorRegCode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(169380), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_CreatorRegistrationCodeDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(169468), resourceCulture);
            }
        }
        
        /// <summary>
        /// LinkType, LinkTypeID, LinkTypeName, LinkTypeNotation and LinkTypeUID are five unrelated
        /// lookups. Each needs its own resource entry.
        /// </summary>
        internal static string Vogbit_ComponentCollections_LinkType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(169596), resourceCulture);
            }
        }
        
        /// <summary>
        /// Casing of the Id suffix varies across this class (LinkTypeID, CreatorId). References
        /// must use the exact property name.
        /// </summary>
        internal static string Vogbit_ComponentCollections_LinkTypeID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(169672), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_LinkTypeName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(169752), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_LinkTypeNotation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(169836), resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry is separate from LinkTypeID above; the two getters share no key or index.
        /// </summary>
        internal static string Vogbit_ComponentCollections_LinkTypeUID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(169928), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Lock* getters follow the same layout as the Creator* group above, each with its own
        /// index.
        /// </summary>
        internal static string Vogbit_ComponentCollections_LockDate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(170010), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_LockDateDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(170086), resourceCulture);
            }
        }
        
        /// <summary>
        /// Locker, LockerId and their descriptions resolve independently. Adding a locker text
        /// requires a new getter with a new distinct index.
        /// </summary>
        internal static string Vogbit_ComponentCollections_Locker {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(170184), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_LockerId {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(170256), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_LockerIdDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(170332), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_LockerNameDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(170430), resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the creator group, this description is named LockerRegCodeDescription, so short
        /// and long forms of the name are both in use in this class.
        /// </summary>
        internal static string Vogbit_ComponentCollections_LockerRegCode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(170532), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_LockerRegCodeDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(170618), resourceCulture);
            }
        }
        
        /// <summary>
        /// Measure, MeasureID, MeasureName and MeasureNotation for component collections are four
        /// entries, none with a description getter in this group.
        /// </summary>
        internal static string Vogbit_ComponentCollections_Measure {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(170726), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_MeasureID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(170800), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_MeasureName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(170878), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is distinct from Vogbit_CalculatedSpecifications_MeasureNotation near the top. Each
        /// group reads its own key.
        /// </summary>
        internal static string Vogbit_ComponentCollections_MeasureNotation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(170960), resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the description of the object id field is localized here; it is looked up like
        /// every other text.
        /// </summary>
        internal static string Vogbit_ComponentCollections_ObjectIdDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(171050), resourceCulture);
            }
        }
        
        /// <summary>
        /// ParentID is a caption with no description getter of its own in this class.
        /// </summary>
        internal static string Vogbit_ComponentCollections_ParentID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(171148), resourceCulture);
            }
        }
        
        /// <summary>
        /// This ComponentCollections Quantity entry is separate from the CalculatedSpecifications
        /// one; changing either leaves the other unchanged.
        /// </summary>
        internal static string Vogbit_ComponentCollections_Quantity {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(171224), resourceCulture);
            }
        }
        
        /// <summary>
        /// StateID, its descriptions and StateNotation are separate entries. WorkflowState below is
        /// another independent caption.
        /// </summary>
        internal static string Vogbit_ComponentCollections_StateID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(171300), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_StateIdDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(171374), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_StateNameDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(171470), resourceCulture);
            }
        }
        
        internal static string Vogbit_ComponentCollections_StateNotation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(171570), resourceCulture);
            }
        }
        
        /// <summary>
        /// The description is resolved with resourceCulture on each call, so it follows culture
        /// changes together with the StateNotation caption.
        /// </summary>
        internal static string Vogbit_ComponentCollections_StateNotationDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(171656), resourceCulture);
            }
        }
        
        /// <summary>
        /// It shares nothing with the State* getters above except the lookup pattern. It has its
        /// own index and entry.
        /// </summary>
        internal static string Vogbit_ComponentCollections_WorkflowState {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(171764), resourceCulture);
            }
        }
        
        /// <summary>
        /// This top-level Components text is separate from Vogbit_Components_Component below. Both
        /// must exist in the resources.
        /// </summary>
        internal static string Vogbit_Components {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(171850), resourceCulture);
            }
        }
        
        /// <summary>
        /// CollectionId and CollectionIdDescription for components are separate entries from the
        /// ComponentCollections texts. Identical wording must still be kept in both places.
        /// </summary>
        internal static string Vogbit_Components_CollectionId {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(171888), resourceCulture);
            }
        }
        
        internal static string Vogbit_Components_CollectionIdDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(171952), resourceCulture);
            }
        }
        
        /// <summary>
        /// The caption and description for the collection name are read independently. Either may
        /// come back as neutral text or null while the other is translated.
        /// </summary>
        internal static string Vogbit_Components_CollectionName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(172038), resourceCulture);
            }
        }
        
        internal static string Vogbit_Components_CollectionNameDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(172106), resourceCulture);
            }
        }
        
        internal static string Vogbit_Components_CollectionNotation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(172196), resourceCulture);
            }
        }
        
        internal static string Vogbit_Components_CollectionNotationDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(172272), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is separate from the shared Vogbit_Comment caption and from the
        /// ComponentCollections comment description.
        /// </summary>
        internal static string Vogbit_Components_CommentDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(172370), resourceCulture);
            }
        }
        
        internal static string Vogbit_Components_Component {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(172446), resourceCulture);
            }
        }
        
        /// <summary>
        /// ComponentId has its own caption entry. The matching description is named
        /// ComponentIdentifierDescription, so the short and long forms differ here too.
        /// </summary>
        internal static string Vogbit_Components_ComponentId {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(172504), resourceCulture);
            }
        }
        
        internal static string Vogbit_Components_ComponentIdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(172566), resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned text only describes the image index field. This class does no image or
        /// index handling.
        /// </summary>
        internal static string Vogbit_Components_ImageIndexDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(172666), resourceCulture);
            }
        }
        
        /// <summary>
        /// Descriptions for linked objects (name and notation) resolve independently of the link
        /// type captions in the ComponentCollections group.
        /// </summary>
        internal static string Vogbit_Components_LinkedObjectNameDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(172748), resourceCulture);
            }
        }
        
        internal static string Vogbit_Components_LinkedObjectNotationDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(172842), resourceCulture);
            }
        }
        
        /// <summary>
        /// This last getter follows the same pattern: a fresh lookup per read, resourceCulture or
        /// CurrentUICulture as culture, and null if no resource holds the key.
        /// </summary>
        internal static string Vogbit_Components_LinkIdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ProtectedStrings.StringTable.Get(172944), resourceCulture);
            }
        }
    }
}
