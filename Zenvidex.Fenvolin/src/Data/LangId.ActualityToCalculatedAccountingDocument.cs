/*
 * Maps code-level names to fixed string keys under which translated captions, descriptions and
 * messages are looked up. Each nested class groups the keys for one subject area: storage,
 * viewers, macros and their events, unit conversion, items and batches, parameters, queries,
 * serial numbers, component collections and accounting documents. Every member is a compile-time
 * string constant. No method computes a key and no state is shared, so the classes can be used in
 * any order. Callers reach a key through its type, as in LangId.Storage.Database, and pass the
 * string on to whatever performs the lookup.
 */
#region Using directives

using System.Runtime.InteropServices;

#endregion

namespace Zenvidex.Fenvolin.Data {
	public partial class LangId {
		public partial class Actuality {
			/// <summary>
			/// Actuality is declared partial, so the compiler merges every declaration of it in the
			/// assembly into one type. The empty constructor sets no state. NoInlining stops the
			/// JIT from inlining it into callers, so it always runs as its own call. Every class
			/// below has the same kind of constructor. None of them needs to be instantiated to
			/// read a key, because C# reaches a const only through its type name and never through
			/// an instance.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Actuality() { }
		}
		/// <summary>
		/// ComVisible(false) hides this type from COM clients, even where the assembly as a whole
		/// is exposed to COM. The same attribute is applied to every class below. Storage holds
		/// only two keys, one for each place where data can live.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class Storage {
			/// <summary>
			/// C# copies const values into every assembly that references them when that assembly
			/// is compiled. Changing a string here therefore reaches other assemblies only after
			/// they are rebuilt. Until then they keep looking up the old key, for example
			/// Fenvolin_Storage_Database.
			/// </summary>
			public const string Database = "Fenvolin_Storage_Database";
			public const string External = "Fenvolin_Storage_External";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Storage() { }
		}
		/// <summary>
		/// Holds the keys for captions and descriptions of viewer settings. Most captions come in
		/// pairs with a matching member whose name ends in Description.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class Viewers {
			public const string ProgId = "Fenvolin_Viewers_ProgId";
			public const string ProgIdDescription = "Fenvolin_Viewers_ProgIdDescription";
			public const string ClassId = "Fenvolin_Viewers_ClassId";
			public const string ClassIdDescription = "Fenvolin_Viewers_ClassIdDescription";
			public const string OpenCall = "Fenvolin_Viewers_OpenCall";
			public const string OpenCallDescription = "Fenvolin_Viewers_OpenCallDescription";
			public const string CloseCall = "Fenvolin_Viewers_CloseCall";
			public const string CloseCallDescription = "Fenvolin_Viewers_CloseCallDescription";
			public const string CheckCall = "Fenvolin_Viewers_CheckCall";
			public const string CheckCallDescription = "Fenvolin_Viewers_CheckCallDescription";
			/// <summary>
			/// The middle segment of a key need not match the class that holds it. ViewerId,
			/// ViewerIdDescription, Description, ViewerByExtension(s), ExtensionID and Number use
			/// the ExtViewers segment, while their neighbours use Viewers. When tracing a caption
			/// back to its constant, search for the exact string, not a string built from the class
			/// name.
			/// </summary>
			public const string ViewerId = "Fenvolin_ExtViewers_ViewerId";
			public const string ViewerIdDescription = "Fenvolin_ExtViewers_ViewerIdDescription";
			public const string Description = "Fenvolin_ExtViewers_Description";
			public const string UseProperties = "Fenvolin_Viewers_UseProperties";
			public const string UsePropertiesDescription = "Fenvolin_Viewers_UsePropertiesDescription";
			public const string Viewer = "Fenvolin_Viewers_Viewer";
			/// <summary>
			/// The member name and its key differ here: ViewersCaption resolves to
			/// Fenvolin_Viewers_Viewers, and Viewer above resolves to Fenvolin_Viewers_Viewer. The
			/// member names can be changed without changing what is looked up, but editing the
			/// string changes the key that is sought.
			/// </summary>
			public const string ViewersCaption = "Fenvolin_Viewers_Viewers";
			public const string ViewerByExtension = "Fenvolin_ExtViewers_ViewerByExtension";
			public const string ViewerByExtensions = "Fenvolin_ExtViewers_ViewerByExtensions";
			public const string ExtensionID = "Fenvolin_ExtViewers_ExtensionID";
			public const string Number = "Fenvolin_ExtViewers_Number";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Viewers() { }
		}
		/// <summary>
		/// The macro keys are spread over several segments: Macros, Macro, CustomizeForms,
		/// ScriptCustomizeForms and Events. The class groups them by use, not by key prefix.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class Macros {
			/// <summary>
			/// This key has only two underscore-separated parts, unlike the three-part keys around
			/// it. Code that splits keys on underscores and expects three parts would not handle
			/// it.
			/// </summary>
			public const string MacrosName = "Fenvolin_MacrosName";
			public const string MacroMethodName = "Fenvolin_Macros_MacroMethodName";
			public const string ParamTypeName = "Fenvolin_Macros_ParamTypeName";
			public const string ShortCut = "Fenvolin_Macros_Shortcut";
			public const string MacroNameDescription = "Fenvolin_CustomizeForms_MacroNameDescription";
			public const string BeforeCommand = "Fenvolin_Macro_BeforeCommand";
			public const string BeforeCommandDescription = "Fenvolin_Macro_BeforeCommandDescription";
			public const string BeginGroup = "Fenvolin_ScriptCustomizeForms_BeginGroup";
			/// <summary>
			/// The string behind this Description member has no Description suffix. It ends in
			/// BeginGroupOfButtons. A description key therefore cannot be derived by appending
			/// Description to a caption key. Always use the constant.
			/// </summary>
			public const string BeginGroupOfButtonsDescription = "Fenvolin_CustomizeForms_BeginGroupOfButtons";
			public const string IsMenu = "Fenvolin_CustomizeForms_IsMenu";
			public const string IsMenuDescription = "Fenvolin_CustomizeForms_IsMenuDescription";
			public const string EventType = "Fenvolin_Events_EventType";
			public const string EventTypeDescription = "Fenvolin_Events_EventTypeDescription";
			public const string MethodNotFound = "Fenvolin_Macros_MethodNotFound";
			public const string Priority = "Fenvolin_Events_Priority";
			public const string PriorityDescription = "Fenvolin_Events_PriorityDescription";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Macros() { }
		}
		/// <summary>
		/// One key per event stage. The names run in pairs, such as Saving and Saved, but
		/// declaration order carries no meaning, because each member is an independent constant.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MacroEventTypes {
			public const string Preparing = "Fenvolin_EventType_Preparing";
			/// <summary>
			/// Keep this string exactly as written. Its middle segment is spelled differently from
			/// the other event keys, and any change alters the key that is looked up.
			/// </summary>
			public const string Prepared = "Fenvolin_EventTypel_Prepared";
			public const string Opening = "Fenvolin_EventType_Opening";
			public const string Open = "Fenvolin_EventType_Open";
			public const string Closing = "Fenvolin_EventType_Closing";
			public const string Closed = "Fenvolin_EventType_Closed";
			public const string Saving = "Fenvolin_EventType_Saving";
			public const string Saved = "Fenvolin_EventType_Saved";
			public const string Deleting = "Fenvolin_EventType_Deleting";
			public const string Deleted = "Fenvolin_EventType_Deleted";
			/// <summary>
			/// AddViewerSource is the only member of this class that does not form a
			/// before-and-after pair.
			/// </summary>
			public const string AddViewerSource = "Fenvolin_EventType_AddViewerSource";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MacroEventTypes() { }
		}
		/// <summary>
		/// Holds a single key, for the identifier of a dependent object.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class Dependencies {
			public const string DependentObjectIdentifier = "Fenvolin_ObjectDependencies_DependentObjectIdentifier";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Dependencies() { }
		}
		/// <summary>
		/// The class is named TranslationCoefficients, but every key in it uses the
		/// MeasureConverting segment. The keys describe a conversion between a source unit and a
		/// target unit: name, notation and identifier for each side, plus the coefficient and an
		/// item identifier. Each has its own description key.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TranslationCoefficients {
			public const string MeasureConvertingsCaption = "Fenvolin_MeasureConverting_MeasureConvertings";
			/// <summary>
			/// Caption and description keys are independent strings. ConvertingsCoefficient and
			/// ConvertingsCoefficientDescription differ only by their suffix, but a lookup treats
			/// them as unrelated.
			/// </summary>
			public const string ConvertingsCoefficient = "Fenvolin_MeasureConverting_ConvertingsCoefficient";
			public const string TargetMeasureName = "Fenvolin_MeasureConverting_TargetName";
			public const string TargetMeasureNotation = "Fenvolin_MeasureConverting_TargetNotation";
			public const string SourceMeasureName = "Fenvolin_MeasureConverting_SourceName";
			public const string SourceMeasureNotation = "Fenvolin_MeasureConverting_SourceNotation";
			public const string TargetMeasureId = "Fenvolin_MeasureConverting_TargetMeasureID";
			public const string SourceMeasureId = "Fenvolin_MeasureConverting_SourceMeasureID";
			public const string NomenclatureId = "Fenvolin_MeasureConverting_NomenclatureID";
			public const string MeasureConvertingCaption = "Fenvolin_MeasureConverting_MeasureConverting";
			public const string ConvertingsCoefficientDescription = "Fenvolin_MeasureConverting_ConvertingsCoefficientDescription";
			public const string TargetMeasureNameDescription = "Fenvolin_MeasureConverting_TargetMeasureNameDescription";
			public const string TargetMeasureNotationDescription = "Fenvolin_MeasureConverting_TargetMeasureNotationDescription";
			public const string SourceMeasureNameDescription = "Fenvolin_MeasureConverting_SourceMeasureNameDescription";
			public const string SourceMeasureNotationDescription = "Fenvolin_MeasureConverting_SourceMeasureNotationDescription";
			public const string TargetMeasureIdDescription = "Fenvolin_MeasureConverting_TargetMeasureIdDescription";
			public const string SourceMeasureIdDescription = "Fenvolin_MeasureConverting_SourceMeasureIdDescription";
			public const string NomenclatureIdDescription = "Fenvolin_MeasureConverting_NomenclatureIdDescription";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TranslationCoefficients() { }
		}
		/// <summary>
		/// Holds only singular and plural caption keys for units, with no description keys.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class Measures {
			public const string MeasureCaption = "Fenvolin_Measures_Measure";
			public const string MeasuresCaption = "Fenvolin_Measures_Measures";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Measures() { }
		}
		/// <summary>
		/// Item keys. Nomenclature.MeasureConvertings resolves to
		/// Fenvolin_Nomenclature_MeasureConvertings. That is a different string from
		/// TranslationCoefficients.MeasureConvertingsCaption, so the two can carry different
		/// translations.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class Nomenclature {
			public const string NomeclatureItemCaption = "Fenvolin_Nomenclature_NomenclatureItem";
			public const string SerialNumbers = "Fenvolin_Nomenclature_SerialNumbers";
			/// <summary>
			/// Parties and PartiesDescription use the word Party in both member name and key, while
			/// the batch class below uses NomenclatureBatchs.
			/// </summary>
			public const string Parties = "Fenvolin_Nomenclature_Parties";
			public const string MeasureConvertings = "Fenvolin_Nomenclature_MeasureConvertings";
			public const string NomeclatureCaption = "Fenvolin_Nomenclature_Nomenclature";
			public const string NomenclatureRegistrationCardsDescription = "Fenvolin_Nomenclature_NomenclatureRegistrationCardsDescription";
			public const string MeasureConvertingsDescription = "Fenvolin_Nomenclature_MeasureConvertingsDescription";
			public const string PartiesDescription = "Fenvolin_Nomenclature_PartiesDescription";
			public const string SerialNumbersDescription = "Fenvolin_Nomenclature_SerialNumbersDescription";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Nomenclature() { }
		}
		/// <summary>
		/// Holds the singular and plural caption keys for batches. The plural member's key keeps
		/// the NomenclatureBatchs spelling of its segment.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class NomenclatureBatch {
			public const string NomenclatureBatchCaption = "Fenvolin_NomenclatureBatchs_NomenclatureBatch";
			public const string NomenclatureBatchs = "Fenvolin_NomenclatureBatchs_NomenclatureBatchs";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public NomenclatureBatch() { }
		}
		/// <summary>
		/// The largest parameter group. It holds captions for parameter fields, a set of
		/// description keys, two message-like keys and keys for value bounds. Several member names
		/// here also appear in other classes with different keys, so always qualify a member with
		/// its class.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ObjectParameters {
			public const string Parameter = "Fenvolin_ObjectParameters_Parameter";
			public const string ParameterIdentifier = "Fenvolin_ObjectParameters_ParameterIdentifier";
			public const string ParamType = "Fenvolin_ObjectParameters_ParamType";
			public const string TypeName = "Fenvolin_ObjectParameters_TypeName";
			public const string Value = "Fenvolin_ObjectParameters_Value";
			public const string Parameters = "Fenvolin_ObjectParameters_Parameters";
			public const string UniqueIdentifier = "Fenvolin_ObjectParameters_UniqueIdentifier";
			public const string ParameterValueDescription = "Fenvolin_ObjectParameters_ParameterValueDescription";
			public const string ParameterTypeNameDescription = "Fenvolin_ObjectParameters_ParameterTypeNameDescription";
			public const string ParameterTypeDescription = "Fenvolin_ObjectParameters_ParameterTypeDescription";
			public const string UniqueIdentifierDescription = "Fenvolin_ObjectParameters_UniqueIdentifierDescription";
			public const string ParameterNotationDescription = "Fenvolin_ObjectParameters_ParameterNotationDescription";
			public const string ParameterNameDescription = "Fenvolin_ObjectParameters_ParameterNameDescription";
			public const string LevelDescription = "Fenvolin_ObjectParameters_LevelDescription";
			public const string SortOrderDescription = "Fenvolin_ObjectParameters_SortOrderDescription";
			public const string ParentIdentifierDescription = "Fenvolin_ObjectParameters_ParentIdentifierDescription";
			public const string ParameterIdentifierDescription = "Fenvolin_ObjectParameters_ParameterIdentifierDescription";
			public const string ObjectIdentifierDescription = "Fenvolin_ObjectParameters_ObjectIdentifierDescription";
			public const string IdentifierDescription = "Fenvolin_ObjectParameters_IdentifierDescription";
			/// <summary>
			/// The member name and the key differ in one word: the key contains
			/// ParametersValueListIsEmpty. Only the string reaches a lookup.
			/// </summary>
			public const string ParameterValueListIsEmpty = "Fenvolin_ObjectParameters_ParametersValueListIsEmpty";
			/// <summary>
			/// EmptyString is a non-empty key, Fenvolin_ObjectParameters_Empty. It is not
			/// String.Empty, and passing it where an empty string is expected gives a different
			/// result.
			/// </summary>
			public const string EmptyString = "Fenvolin_ObjectParameters_Empty";
			/// <summary>
			/// This key uses the ObjectTypes segment, although it is declared among the parameter
			/// keys.
			/// </summary>
			public const string ObjectParameter = "Fenvolin_ObjectTypes_ObjectParameter";
			/// <summary>
			/// MaximumValue uses the ObjectParameters segment, while its counterpart MinimumValue
			/// uses LangId. The paired members are therefore not symmetric in their strings.
			/// </summary>
			public const string MaximumValue = "Fenvolin_ObjectParameters_MaximumValue";
			public const string MaximumParameterValue = "Fenvolin_ObjectParameters_MaximumParameterValue";
			public const string MinimumValue = "Fenvolin_LangId_MinimumValue";
			public const string MinimumParameterValue = "Fenvolin_ObjectParameters_MinimumParameterValue";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ObjectParameters() { }
		}
		/// <summary>
		/// A small group of parameter keys for tables. Value here resolves to
		/// Fenvolin_ObjectTableParameters_Value, and ObjectParameters.Value resolves to
		/// Fenvolin_ObjectParameters_Value. The shared member name does not mean they share a key.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ObjectTableParameters {
			public const string Value = "Fenvolin_ObjectTableParameters_Value";
			public const string ValueDescription = "Fenvolin_ObjectTableParameters_ValueDescription";
			public const string ParameterNotationDescription = "Fenvolin_ObjectTableParameters_ParameterNotationDescription";
			public const string IdentifierDescription = "Fenvolin_ObjectTableParameters_IdentifierDescription";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ObjectTableParameters() { }
		}
		/// <summary>
		/// Keys for single parameter items. ParameterItem.ParameterItems and
		/// Parameters.ParameterItems resolve to different strings under the ParameterItems and
		/// Parameters segments.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ParameterItem {
			public const string ParameterItemCaption = "Fenvolin_ParameterItems_ParameterItem";
			public const string ParameterID = "Fenvolin_ParameterItems_ParameterID";
			public const string Value = "Fenvolin_ParameterItems_Value";
			public const string ParameterItems = "Fenvolin_ParameterItems_ParameterItems";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ParameterItem() { }
		}
		/// <summary>
		/// Keys for parameter definitions: type identifier, data type, parameter type, the
		/// uniqueness flag and item list, each with a description where one exists.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class Parameters {
			public const string TypeIdentifier = "Fenvolin_Parameters_TypeIdentifier";
			public const string DataType = "Fenvolin_Parameters_DataType";
			public const string ParameterType = "Fenvolin_Parameters_ParameterType";
			public const string IsUnique = "Fenvolin_Parameters_IsUnique";
			public const string ParameterItems = "Fenvolin_Parameters_ParameterItems";
			public const string ParametersCaption = "Fenvolin_Parameters_Parameters";
			public const string ParameterItemsDescription = "Fenvolin_Parameters_ParameterItemsDescription";
			public const string IsUniqueDescription = "Fenvolin_Parameters_IsUniqueDescription";
			public const string ParameterUIDDescription = "Fenvolin_Parameters_ParameterUIDDescription";
			public const string ParameterTypeNameDescription = "Fenvolin_Parameters_ParameterTypeNameDescription";
			public const string ParameterTypeDescription = "Fenvolin_Parameters_ParameterTypeDescription";
			public const string ParameterTypeIdentifierDescription = "Fenvolin_Parameters_ParameterTypeIdentifierDescription";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Parameters() { }
		}
		/// <summary>
		/// Holds the caption of the parameter-type list and the descriptions for the name and
		/// identifier of a type.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ParameterTypes {
			public const string ParameterTypesCaption = "Fenvolin_ParameterTypes_ParameterTypes";
			public const string ParameterNameDescription = "Fenvolin_ParameterTypes_ParameterNameDescription";
			public const string ParameterIdentifierDescription = "Fenvolin_ParameterTypes_ParameterIdentifierDescription";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ParameterTypes() { }
		}
		/// <summary>
		/// Keys for saved queries. TheQueryCannotBeDeserialised is a message key. Query and
		/// QueriesCaption are the singular and plural captions.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class Queries {
			public const string TheQueryCannotBeDeserialised = "Fenvolin_Queries_TheQueryCannotBeDeserialised";
			public const string Query = "Fenvolin_Queries_Query";
			public const string QueriesCaption = "Fenvolin_Queries_Queries";
			public const string DataDescription = "Fenvolin_Queries_DataDescription";
			public const string CommentDescription = "Fenvolin_Queries_CommentDescription";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Queries() { }
		}
		/// <summary>
		/// Serial-number keys. SerialNumberIdentifier and NomenclatureSerialNumberComment use the
		/// MaterialResources segment, and the rest use SerialNumbers. A search by segment alone
		/// would miss those two.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class SerialNumbers {
			public const string SerialNumberIdentifier = "Fenvolin_MaterialResources_SerialNumberIdentifier";
			public const string NomenclatureSerialNumber = "Fenvolin_SerialNumbers_NomenclatureSerialNumber";
			public const string SerialNumbersCaption = "Fenvolin_SerialNumbers_SerialNumbers";
			public const string CommentDescription = "Fenvolin_SerialNumbers_CommentDescription";
			public const string NumberDescription = "Fenvolin_SerialNumbers_NumberDescription";
			public const string SortOrderDescription = "Fenvolin_SerialNumbers_SortOrderDescription";
			public const string NomenclatureIdentifierDescription = "Fenvolin_SerialNumbers_NomenclatureIdentifierDescription";
			public const string NomenclatureSerialNumberIdentifierDescription = "Fenvolin_SerialNumbers_NomenclatureSerialNumberIdentifierDescription";
			public const string NomenclatureSerialNumberComment = "Fenvolin_MaterialResources_NomenclatureSerialNumberComment";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SerialNumbers() { }
		}
		/// <summary>
		/// Component-collection keys fall into groups: status (StatusId, StatusNotation, Status,
		/// StatusUID), locker and lock date, link type, parent, quantity with unit, and creator
		/// with creation date. Most groups have matching description keys.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ComponentCollections {
			public const string ComponentCollection = "Fenvolin_ComponentCollections_Collection";
			public const string StatusId = "Fenvolin_ComponentCollections_StateID";
			public const string StatusNotation = "Fenvolin_ComponentCollections_StateNotation";
			/// <summary>
			/// Status members map to State wording in their keys. For example, Status resolves to
			/// Fenvolin_ComponentCollections_WorkflowState and StatusId to
			/// Fenvolin_ComponentCollections_StateID.
			/// </summary>
			public const string Status = "Fenvolin_ComponentCollections_WorkflowState";
			public const string LockerId = "Fenvolin_ComponentCollections_LockerId";
			public const string LockerRegCode = "Fenvolin_ComponentCollections_LockerRegCode";
			public const string Locker = "Fenvolin_ComponentCollections_Locker";
			public const string LockDate = "Fenvolin_ComponentCollections_LockDate";
			public const string ComponentCollectionsCaption = "Fenvolin_ComponentCollections_Collections";
			public const string CommentDescription = "Fenvolin_ComponentCollections_CommentDescription";
			public const string LockDateDescription = "Fenvolin_ComponentCollections_LockDateDescription";
			public const string LockerNameDescription = "Fenvolin_ComponentCollections_LockerNameDescription";
			public const string LockerRegistrationCodeDescription = "Fenvolin_ComponentCollections_LockerRegCodeDescription";
			public const string LockerIdDescription = "Fenvolin_ComponentCollections_LockerIdDescription";
			public const string StatusNameDescription = "Fenvolin_ComponentCollections_StateNameDescription";
			public const string StatusNotationDescription = "Fenvolin_ComponentCollections_StateNotationDescription";
			public const string StatusIdentifierDescription = "Fenvolin_ComponentCollections_StateIdDescription";
			public const string ObjectIdentifierDescription = "Fenvolin_ComponentCollections_ObjectIdDescription";
			/// <summary>
			/// StatusUID uses the FenvolinStrings segment, unlike the other status keys in this
			/// class.
			/// </summary>
			public const string StatusUID = "Fenvolin_FenvolinStrings_StatusUniqueIdentifier";
			public const string LinkTypeID = "Fenvolin_ComponentCollections_LinkTypeID";
			public const string LinkType = "Fenvolin_ComponentCollections_LinkType";
			/// <summary>
			/// LinkTypeComment resolves to a key ending in LinkTypeName. Go by the string when
			/// matching a translated caption.
			/// </summary>
			public const string LinkTypeComment = "Fenvolin_ComponentCollections_LinkTypeName";
			public const string LinkTypeNotation = "Fenvolin_ComponentCollections_LinkTypeNotation";
			public const string LinkTypeUID = "Fenvolin_ComponentCollections_LinkTypeUID";
			/// <summary>
			/// ParentOID resolves to a key ending in ParentID. The other link and unit members in
			/// this class keep their names in their keys.
			/// </summary>
			public const string ParentOID = "Fenvolin_ComponentCollections_ParentID";
			public const string Quantity = "Fenvolin_ComponentCollections_Quantity";
			public const string MeasureID = "Fenvolin_ComponentCollections_MeasureID";
			public const string Measure = "Fenvolin_ComponentCollections_Measure";
			public const string MeasureName = "Fenvolin_ComponentCollections_MeasureName";
			public const string MeasureNotation = "Fenvolin_ComponentCollections_MeasureNotation";
			public const string CreatorId = "Fenvolin_ComponentCollections_CreatorId";
			public const string CreatorRegCode = "Fenvolin_ComponentCollections_CreatorRegCode";
			public const string Creator = "Fenvolin_ComponentCollections_Creator";
			public const string CreateDate = "Fenvolin_ComponentCollections_CreateDate";
			public const string CreatorIdDescription = "Fenvolin_ComponentCollections_CreatorIdDescription";
			public const string CreatorRegistrationCodeDescription = "Fenvolin_ComponentCollections_CreatorRegistrationCodeDescription";
			public const string CreatorNameDescription = "Fenvolin_ComponentCollections_CreatorNameDescription";
			public const string CreateDateDescription = "Fenvolin_ComponentCollections_CreateDateDescription";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ComponentCollections() { }
		}
		/// <summary>
		/// Keys for accounting documents with a supplier side and a consumer side. Each side has
		/// type, identifier, notation, name and sum, and most of these have description keys.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class AccountingDocuments {
			public const string AccountingDocumentCaption = "Fenvolin_AccountingDocuments_AccountingDocument";
			public const string Accepted = "Fenvolin_AccountingDocuments_Accept";
			public const string SupplierType = "Fenvolin_AccountingDocuments_SupplierType";
			public const string ConsumerType = "Fenvolin_AccountingDocuments_ConsumerType";
			public const string SupplierIdentifier = "Fenvolin_AccountingDocuments_SupplierIdentifier";
			public const string SupplierNotation = "Fenvolin_AccountingDocuments_SupplierNotation";
			public const string SupplierName = "Fenvolin_AccountingDocuments_SupplierName";
			public const string ConsumerIdentifier = "Fenvolin_AccountingDocuments_ConsumerIdentifier";
			public const string ConsumerNotation = "Fenvolin_AccountingDocuments_ConsumerNotation";
			public const string ConsumerName = "Fenvolin_AccountingDocuments_ConsumerName";
			public const string SupplierSum = "Fenvolin_AccountingDocuments_SupplierSum";
			/// <summary>
			/// ConsumerSum and ConsumerDocumentSumDescription use the BaseAccountingDocuments
			/// segment, while their supplier counterparts use AccountingDocuments. The description
			/// key also has no Description suffix.
			/// </summary>
			public const string ConsumerSum = "Fenvolin_BaseAccountingDocuments_ConsumerSum";
			public const string AccountingDocumentsCaption = "Fenvolin_AccountingDocuments_AccountingDocuments";
			public const string SupplierDocumentSumDescription = "Fenvolin_AccountingDocuments_SupplierDocumentSumDescription";
			public const string ConsumerDocumentSumDescription = "Fenvolin_BaseAccountingDocuments_ConsumerDocumentSum";
			public const string ConsumerNameDescription = "Fenvolin_AccountingDocuments_ConsumerNameDescription";
			public const string ConsumerNotationDescription = "Fenvolin_AccountingDocuments_ConsumerNotationDescription";
			public const string ConsumerIdentifierDescription = "Fenvolin_AccountingDocuments_ConsumerIdentifierDescription";
			public const string SupplierNameDescription = "Fenvolin_AccountingDocuments_SupplierNameDescription";
			public const string SupplierNotationDescription = "Fenvolin_AccountingDocuments_SupplierNotationDescription";
			public const string SupplierIdentifierDescription = "Fenvolin_AccountingDocuments_SupplierIdentifierDescription";
			public const string ConsumerTypeDescription = "Fenvolin_AccountingDocuments_ConsumerTypeDescription";
			public const string SupplierTypeDescription = "Fenvolin_AccountingDocuments_SupplierTypeDescription";
			public const string AccountingDocumentIsAcceptedDescription = "Fenvolin_AccountingDocuments_AccountingDocumentIsAcceptDescription";
			public const string AccountingDocumentDateDescription = "Fenvolin_AccountingDocuments_AccountingDocumentDateDescription";
			public const string AccountingDocumentNumberDescription = "Fenvolin_AccountingDocuments_AccountingDocumentNumberDescription";
			public const string AccountingDocumentCommentDescription = "Fenvolin_AccountingDocuments_AccountingDocumentCommentDescription";
			/// <summary>
			/// AccountingDocumentIdentifier uses the LangId segment, and AccountingDocumentNumber
			/// uses RegCardMovementOfGoods. AccountingSpecifications.AccountingDocumentIdentifier
			/// is a separate key.
			/// </summary>
			public const string AccountingDocumentIdentifier = "Fenvolin_LangId_AccountingDocumentIdentifier";
			public const string AccountingDocumentNumber = "Fenvolin_RegCardMovementOfGoods_AccountingDocumentNumber";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public AccountingDocuments() { }
		}
		/// <summary>
		/// Keys for the lines of accounting specifications. Each line has an item, quantity and
		/// sum, fields taken from a registration card (number, comment, cost, unit, batch and
		/// serial number) and a warehouse. There are separate keys for the supplier and consumer
		/// specification lists.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class AccountingSpecifications {
			/// <summary>
			/// The members named ...SpecificationItem resolve to singular key endings, and the
			/// members further down without Item resolve to plural endings ending in
			/// Specifications.
			/// </summary>
			public const string ConsumerAccountingSpecificationItem = "Fenvolin_AccountingSpecifications_ConsumerAccountingSpecification";
			public const string SupplierAccountingSpecificationItem = "Fenvolin_AccountingSpecifications_SupplierAccountingSpecification";
			public const string AccountingDocumentIdentifier = "Fenvolin_AccountingSpecifications_AccountingDocumentIdentifier";
			public const string NomenclatureNotation = "Fenvolin_AccountingSpecifications_NomenclatureNotation";
			public const string NomenclatureName = "Fenvolin_AccountingSpecifications_NomenclatureName";
			public const string Quantity = "Fenvolin_AccountingSpecifications_Quantity";
			public const string Sum = "Fenvolin_AccountingSpecifications_Sum";
			public const string RegistrationCardIdentifier = "Fenvolin_AccountingSpecifications_RegistrationCardIdentifier";
			public const string RegistrationCardNumber = "Fenvolin_AccountingSpecifications_RegistrationCardNumber";
			public const string RegistrationCardComment = "Fenvolin_AccountingSpecifications_RegistrationCardComment";
			public const string RegistrationCardCost = "Fenvolin_AccountingSpecifications_RegistrationCardCost";
			public const string MeasureNotation = "Fenvolin_AccountingSpecifications_RegistrationCardMeasureNotation";
			public const string RegistrationCardMeasureName = "Fenvolin_AccountingSpecifications_RegistrationCardMeasureName";
			/// <summary>
			/// The batch members resolve to keys that use Party: RegistrationCardBatchNumber ends
			/// in RegistrationCardPartyNumber. The batch comment key keeps the word Batch, but its
			/// description key uses Party.
			/// </summary>
			public const string RegistrationCardBatchNumber = "Fenvolin_AccountingSpecifications_RegistrationCardPartyNumber";
			public const string RegistrationCardBatchComment = "Fenvolin_AccountingSpecifications_RegistrationCardBatchComment";
			public const string RegistrationCardSerialNumber = "Fenvolin_AccountingSpecifications_RegistrationCardSerialNumber";
			public const string RegistrationCardSerialNumberComment = "Fenvolin_AccountingSpecifications_RegistrationCardSerialNumberComment";
			public const string WarehouseIdentifier = "Fenvolin_AccountingSpecifications_WarehouseIdentifier";
			public const string SupplierAccountingSpecification = "Fenvolin_AccountingSpecifications_SupplierAccountingSpecifications";
			public const string ConsumerAccountingSpecification = "Fenvolin_AccountingSpecifications_ConsumerAccountingSpecifications";
			public const string RegistrationCardSerialNumberCommentDescription = "Fenvolin_AccountingSpecifications_RegistrationCardSerialNumberCommentDescription";
			public const string RegistrationCardSerialNumberDescription = "Fenvolin_AccountingSpecifications_RegistrationCardSerialNumberDescription";
			public const string RegistrationCardBatchCommentDescription = "Fenvolin_AccountingSpecifications_RegistrationCardPartyCommentDescription";
			public const string RegistrationCardBatchNumberDescription = "Fenvolin_AccountingSpecifications_RegistrationCardPartyNumberDescription";
			public const string RegistrationCardMeasureNameDescription = "Fenvolin_AccountingSpecifications_RegistrationCardMeasureNameDescription";
			public const string MeasureNotationDescription = "Fenvolin_AccountingSpecifications_RegistrationCardMeasureNotationDescription";
			public const string RegistrationCardCostDescription = "Fenvolin_AccountingSpecifications_RegistrationCardCostDescription";
			public const string RegistrationCardCommentDescription = "Fenvolin_AccountingSpecifications_RegistrationCardCommentDescription";
			public const string RegistrationCardNumberDescription = "Fenvolin_AccountingSpecifications_RegistrationCardNumberDescription";
			/// <summary>
			/// This description key contains ConsumerRegistrationCardIdentifierDescription,
			/// although the member name has no Consumer in it.
			/// </summary>
			public const string RegistrationCardIdentifierDescription = "Fenvolin_AccountingSpecifications_ConsumerRegistrationCardIdentifierDescription";
			public const string SumDescription = "Fenvolin_AccountingSpecifications_SumDescription";
			public const string QuantityDescription = "Fenvolin_AccountingSpecifications_QuantityDescription";
			public const string NomenclatureNameDescription = "Fenvolin_AccountingSpecifications_NomenclatureNameDescription";
			public const string NomenclatureNotationDescription = "Fenvolin_AccountingSpecifications_NomenclatureNotationDescription";
			public const string NomenclatureIdentifierDescription = "Fenvolin_AccountingSpecifications_NomenclatureIdentifierDescription";
			public const string AccountingDocumentIdentifierDescription = "Fenvolin_AccountingSpecifications_AccountingDocumentIdentifierDescription";
			public const string IdentifierDescription = "Fenvolin_AccountingSpecifications_IdentifierDescription";
			public const string SortOrder = "Fenvolin_AccountingSpecifications_SortOrder";
			/// <summary>
			/// SortOrderDiscription resolves to Fenvolin_LangId_SortOrder, while SortOrder resolves
			/// to a key under the AccountingSpecifications segment. Use the member name as spelled.
			/// </summary>
			public const string SortOrderDiscription = "Fenvolin_LangId_SortOrder";
			public const string CounteragentType = "Fenvolin_AccountingSpecifications_CounteragentType";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public AccountingSpecifications() { }
		}
		/// <summary>
		/// Holds a single key, under the LangId segment, for the identifier of a master calculated
		/// document.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class CalculatedAccountingDocument {
			public const string MasterCalculatedDocumentIdentifier = "Fenvolin_LangId_MasterCalculatedDocumentIdentifier";
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CalculatedAccountingDocument() { }
		}
	}
}
