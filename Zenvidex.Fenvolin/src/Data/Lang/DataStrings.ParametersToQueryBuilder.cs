/*
 * Exposes read-only static string properties that each pass a fixed integer to
 * StringDecryptor.Decrypt to get a resource name, then pass that name with the class's
 * resourceCulture to ResourceManager.GetString. None of the properties keeps state of its own.
 * Every read repeats both the name step and the resource lookup, so a change to resourceCulture,
 * or to the thread's UI culture when resourceCulture is null, applies from the next read on. The
 * getters depend only on those two shared members and the decryptor, and can be read in any order.
 * Callers get exactly what GetString returns, which includes null when no culture in the fallback
 * chain holds an entry under that name.
 */
using System.Runtime.CompilerServices;
namespace Zenvidex.Fenvolin.Data.Lang {
    internal partial class DataStrings {
        /// <summary>
        /// Every getter below follows this pattern. The integer literal alone decides which
        /// resource is read, not the property name. Renaming a property therefore leaves its text
        /// unchanged. A new property copied from an existing one must get its own number, or both
        /// return the same text.
        /// </summary>
        internal static string Fenvolin_Parameters_ParameterUIDDescription {
            // NoInlining stops the JIT from folding this accessor into its callers, so each read
            // runs this body as its own call. The attribute sits on the get accessor because that
            // is where the code lives.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(241110), resourceCulture);
        }

        /// <summary>
        /// This is a separate resource from the UID description above, read through 241196.
        /// Changing one translation never changes the other.
        /// </summary>
        internal static string Fenvolin_Parameters_TypeIdentifier {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(241196), resourceCulture);
        }

        /// <summary>
        /// The ParameterTypes getters read their own numbers, 241264 through 241468. They stay
        /// independent of the Parameters identifier texts above, even though the names share words.
        /// </summary>
        internal static string Fenvolin_ParameterTypes_ParameterIdentifierDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(241264), resourceCulture);
        }

        internal static string Fenvolin_ParameterTypes_ParameterNameDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(241372), resourceCulture);
        }

        /// <summary>
        /// The plural type-name text lives under its own key. A list heading and a single-item
        /// label need separate properties.
        /// </summary>
        internal static string Fenvolin_ParameterTypes_ParameterTypes {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(241468), resourceCulture);
        }

        /// <summary>
        /// The six ParamTypeFieldProperty getters, Boolean through String, do not share resources
        /// with the PropertyTypeFieldProperty getters further down, though some type words repeat.
        /// A parameter type and a property type shown side by side come from different entries, so
        /// a changed translation must be made in both.
        /// </summary>
        internal static string Fenvolin_ParamTypeFieldProperty_Boolean {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(241544), resourceCulture);
        }

        internal static string Fenvolin_ParamTypeFieldProperty_DateTime {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(241622), resourceCulture);
        }

        internal static string Fenvolin_ParamTypeFieldProperty_Decimal {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(241702), resourceCulture);
        }

        internal static string Fenvolin_ParamTypeFieldProperty_Float {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(241780), resourceCulture);
        }

        /// <summary>
        /// Integer and LongInt are distinct entries, read through 241854 and 241932. A caller that
        /// maps a type to one of these texts must pick the getter itself, because nothing here
        /// looks at a value's type.
        /// </summary>
        internal static string Fenvolin_ParamTypeFieldProperty_Integer {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(241854), resourceCulture);
        }

        internal static string Fenvolin_ParamTypeFieldProperty_LongInt {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(241932), resourceCulture);
        }

        internal static string Fenvolin_ParamTypeFieldProperty_String {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(242010), resourceCulture);
        }

        /// <summary>
        /// The number 65478 lies well below the rising run of numbers around it. The position of a
        /// getter in this class plays no part in the lookup, because each getter reads only its own
        /// literal.
        /// </summary>
        internal static string Fenvolin_ParamValueProperty_ValueNotSet {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(65478), resourceCulture);
        }

        /// <summary>
        /// Only 242086 picks the resource. The long property name can be changed by updating its
        /// callers without touching any resource entry.
        /// </summary>
        internal static string Fenvolin_ParamVisitor_ParameterTypeMismatchExpressionContainsParametersWithTheSameNameButWithDifferentTypes {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(242086), resourceCulture);
        }

        /// <summary>
        /// The returned text is a label only, and nothing about a parent record is read here.
        /// </summary>
        internal static string Fenvolin_ParentID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(242300), resourceCulture);
        }

        /// <summary>
        /// Both password getters return message text only. Nothing here checks a password or its
        /// age, and deciding when to show which message is left to the caller.
        /// </summary>
        internal static string Fenvolin_PasswordExpired {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(68894), resourceCulture);
        }

        internal static string Fenvolin_PasswordShouldBeChanged {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(67984), resourceCulture);
        }

        /// <summary>
        /// The singular item text and the plural collection text that follows are separate lookups
        /// through 242334 and 242428. Using one where the other is meant gives the wrong wording
        /// with no error.
        /// </summary>
        internal static string Fenvolin_Permissions_ActualObjectPermissionItem {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(242334), resourceCulture);
        }

        internal static string Fenvolin_Permissions_ActualObjectPermissions {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(242428), resourceCulture);
        }

        internal static string Fenvolin_Permissions_BinaryMaskDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(242516), resourceCulture);
        }

        /// <summary>
        /// BitNumber and BitNumberDescription are two lookups with two numbers, 242600 and 242660.
        /// A caller that shows a label and its description makes two GetString calls for each
        /// display.
        /// </summary>
        internal static string Fenvolin_Permissions_BitNumber {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(242600), resourceCulture);
        }

        internal static string Fenvolin_Permissions_BitNumberDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(242660), resourceCulture);
        }

        /// <summary>
        /// The default-value label and its description are independent. A missing entry for either
        /// yields null for that getter alone, while the other still returns its text.
        /// </summary>
        internal static string Fenvolin_Permissions_DefaultValue {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(242742), resourceCulture);
        }

        internal static string Fenvolin_Permissions_DefaultValueDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(242808), resourceCulture);
        }

        internal static string Fenvolin_Permissions_InternalName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(242896), resourceCulture);
        }

        internal static string Fenvolin_Permissions_InternalNameDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(242962), resourceCulture);
        }

        /// <summary>
        /// Permissions_IsSystem and ProgramFiles_IsSystem further down share a name ending but read
        /// 243050 and 244490. They are separate texts, so changing one leaves the other unchanged.
        /// </summary>
        internal static string Fenvolin_Permissions_IsSystem {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243050), resourceCulture);
        }

        internal static string Fenvolin_Permissions_Mask {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243108), resourceCulture);
        }

        internal static string Fenvolin_Permissions_Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243158), resourceCulture);
        }

        internal static string Fenvolin_Permissions_NameDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243208), resourceCulture);
        }

        /// <summary>
        /// The plural permissions heading is read through 243280 and is independent of the
        /// per-field texts around it.
        /// </summary>
        internal static string Fenvolin_Permissions_Permissions {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243280), resourceCulture);
        }

        internal static string Fenvolin_Permissions_SystemPermissionDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243344), resourceCulture);
        }

        /// <summary>
        /// BasePlannedStep and BasePlannedSteps differ only by a final letter, yet they read
        /// separate resources, 243440 and 243514. Choosing the wrong property gives the other text
        /// silently.
        /// </summary>
        internal static string Fenvolin_PlannedSteps_BasePlannedStep {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243440), resourceCulture);
        }

        internal static string Fenvolin_PlannedSteps_BasePlannedSteps {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243514), resourceCulture);
        }

        internal static string Fenvolin_PlannedSteps_PlannedSteps {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243590), resourceCulture);
        }

        /// <summary>
        /// The image and image-index descriptions are plain strings. No image is loaded here, and
        /// nothing here checks an index.
        /// </summary>
        internal static string Fenvolin_Principals_ImageDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243658), resourceCulture);
        }

        internal static string Fenvolin_Principals_ImageIndexDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243730), resourceCulture);
        }

        /// <summary>
        /// The singular Principal and plural Principals texts come through 243812 and 244058. Both
        /// are separate entries, and callers pick the form they need.
        /// </summary>
        internal static string Fenvolin_Principals_Principal {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243812), resourceCulture);
        }

        internal static string Fenvolin_Principals_PrincipalIdentifierDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243870), resourceCulture);
        }

        internal static string Fenvolin_Principals_PrincipalNameDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(243970), resourceCulture);
        }

        internal static string Fenvolin_Principals_Principals {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244058), resourceCulture);
        }

        internal static string Fenvolin_Principals_TypeName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244118), resourceCulture);
        }

        internal static string Fenvolin_Principals_TypeNameDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244174), resourceCulture);
        }

        /// <summary>
        /// The ProgramFiles getters each return a label string. None of them reads the checksum,
        /// data, name or version they are named after.
        /// </summary>
        internal static string Fenvolin_ProgramFiles_Checksum {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244252), resourceCulture);
        }

        internal static string Fenvolin_ProgramFiles_Data {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244312), resourceCulture);
        }

        internal static string Fenvolin_ProgramFiles_Description {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244364), resourceCulture);
        }

        internal static string Fenvolin_ProgramFiles_FileName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244430), resourceCulture);
        }

        internal static string Fenvolin_ProgramFiles_IsSystem {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244490), resourceCulture);
        }

        internal static string Fenvolin_ProgramFiles_ProgramFileIdentifier {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244550), resourceCulture);
        }

        internal static string Fenvolin_ProgramFiles_Version {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244636), resourceCulture);
        }

        /// <summary>
        /// This getter only returns the message text and raises nothing. Any code that refuses a
        /// write must throw or report the text itself.
        /// </summary>
        internal static string Fenvolin_Property_ReadOnly_AccessDenied {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(139170), resourceCulture);
        }

        /// <summary>
        /// Both PropertyDef messages are plain returns. Blocking the filter or the edit has to
        /// happen in the calling code, which then shows this text.
        /// </summary>
        internal static string Fenvolin_PropertyDef_PropertyDoesNotAllowFiltering {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(64874), resourceCulture);
        }

        internal static string Fenvolin_PropertyDef_ThisPropertyIsSystemAndCannotBeEdited {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(64692), resourceCulture);
        }

        /// <summary>
        /// The text comes back exactly as stored and nothing is filled in. Merging any value into
        /// it is left to the caller.
        /// </summary>
        internal static string Fenvolin_PropertyDefList_UnknownPropertyDefTypeOfPropertyType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(128878), resourceCulture);
        }

        /// <summary>
        /// Default and Level are read through 244694 and 244778. They are kept apart from the type
        /// names that follow.
        /// </summary>
        internal static string Fenvolin_PropertyRoleFieldProperty_Default {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244694), resourceCulture);
        }

        internal static string Fenvolin_PropertyRoleFieldProperty_Level {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244778), resourceCulture);
        }

        /// <summary>
        /// Fourteen PropertyTypeFieldProperty getters run from Binary to Variant, reading 244858 up
        /// to 245938. Their alphabetical order is only textual and has no effect on any lookup.
        /// </summary>
        internal static string Fenvolin_PropertyTypeFieldProperty_Binary {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244858), resourceCulture);
        }

        internal static string Fenvolin_PropertyTypeFieldProperty_Boolean {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(244940), resourceCulture);
        }

        /// <summary>
        /// Date and DateTime are separate entries, read through 245024 and 245102. Showing the
        /// date-only text for a value that carries a time depends entirely on which getter the
        /// caller chooses.
        /// </summary>
        internal static string Fenvolin_PropertyTypeFieldProperty_Date {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(245024), resourceCulture);
        }

        internal static string Fenvolin_PropertyTypeFieldProperty_DateTime {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(245102), resourceCulture);
        }

        internal static string Fenvolin_PropertyTypeFieldProperty_Decimal {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(245188), resourceCulture);
        }

        internal static string Fenvolin_PropertyTypeFieldProperty_Float {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(245272), resourceCulture);
        }

        internal static string Fenvolin_PropertyTypeFieldProperty_Image {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(245352), resourceCulture);
        }

        internal static string Fenvolin_PropertyTypeFieldProperty_Integer {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(245432), resourceCulture);
        }

        internal static string Fenvolin_PropertyTypeFieldProperty_List {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(245516), resourceCulture);
        }

        internal static string Fenvolin_PropertyTypeFieldProperty_LongInt {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(245594), resourceCulture);
        }

        internal static string Fenvolin_PropertyTypeFieldProperty_ObjectList {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(245678), resourceCulture);
        }

        internal static string Fenvolin_PropertyTypeFieldProperty_Shortcut {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(245768), resourceCulture);
        }

        /// <summary>
        /// Unknown returns a text like the others. Using it as a fallback for an unmatched type is
        /// up to the caller, since this getter inspects nothing.
        /// </summary>
        internal static string Fenvolin_PropertyTypeFieldProperty_Unknown {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(245854), resourceCulture);
        }

        internal static string Fenvolin_PropertyTypeFieldProperty_Variant {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(245938), resourceCulture);
        }

        /// <summary>
        /// The comment and data descriptions for queries are independent lookups through 246022 and
        /// 246092.
        /// </summary>
        internal static string Fenvolin_Queries_CommentDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(246022), resourceCulture);
        }

        internal static string Fenvolin_Queries_DataDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(246092), resourceCulture);
        }

        /// <summary>
        /// The plural Queries and singular Query texts use 246156 and 246204. Each is looked up on
        /// its own.
        /// </summary>
        internal static string Fenvolin_Queries_Queries {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(246156), resourceCulture);
        }

        internal static string Fenvolin_Queries_Query {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(246204), resourceCulture);
        }

        /// <summary>
        /// This getter hands back the message text only. Catching a failed deserialisation and
        /// raising an error with this text is done by the caller.
        /// </summary>
        internal static string Fenvolin_Queries_TheQueryCannotBeDeserialised {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(133432), resourceCulture);
        }

        /// <summary>
        /// The QueryBuilder getters supply message texts. The rules they describe about aggregates,
        /// subqueries and CTEs are enforced wherever these texts are used, not here.
        /// </summary>
        internal static string Fenvolin_QueryBuilder_AggregateExpressionsNotAllowedInTop {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(25456), resourceCulture);
        }

        internal static string Fenvolin_QueryBuilder_ASubqueryCannotBeAddedToARecursiveCTEQueryDefinition {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(23942), resourceCulture);
        }

        /// <summary>
        /// 246248 and 246342 continue the rising run after the lower numbers 25456 and 23942 just
        /// above. Mixing high and low numbers has no effect on the lookup.
        /// </summary>
        internal static string Fenvolin_QueryBuilder_ASubqueryCannotBeExecuted {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(246248), resourceCulture);
        }

        /// <summary>
        /// This is the last getter in the class. A new text is added as another property of this
        /// same form, with a number not used by any existing getter.
        /// </summary>
        internal static string Fenvolin_QueryBuilder_ASubqueryCannotHaveACTECollection {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceManager.GetString(StringDecryptor.Decrypt(246342), resourceCulture);
        }
    }
}
