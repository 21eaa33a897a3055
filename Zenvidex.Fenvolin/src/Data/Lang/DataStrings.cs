/*
 * Exposes a set of read-only static string properties. Each one turns a fixed integer into a
 * resource key through StringDecryptor.Decrypt, then asks the class's ResourceManager for that
 * key's text in resourceCulture. Nothing is cached at this level: every read repeats both calls,
 * so a change to resourceCulture, or to the current UI culture when resourceCulture is null, shows
 * up on the very next read. The properties share only ResourceManager and resourceCulture, which
 * come from another part of this partial class, and they need no call order beyond those two being
 * usable.
 */
namespace Zenvidex.Fenvolin.Data.Lang {
using StringProtection;

/// <summary>
///   Класс ресурсных строк.
/// </summary>
internal partial class DataStrings {
    
    /// <summary>
    /// Every property in the class follows the same two-step path. The integer literal is handed to
    /// StringDecryptor.Decrypt, and the string that comes back is the key given to
    /// ResourceManager.GetString. The property's own name never takes part in the lookup, so
    /// renaming a property leaves the text it returns unchanged, and two properties can only return
    /// the same text if their keys agree.
    /// </summary>
    internal static string Fenvolin_GeneralExpression_IncompatibleArgumentTypes {
        // NoInlining makes every call site invoke this getter as a real method instead of letting
        // the JIT copy its body into callers; the same attribute sits on every getter below.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            // GetString searches resourceCulture first, then its parent cultures, and finally the
            // neutral resources, returning the first match it finds. If no resource set holds the
            // key it returns null, and if the stored value is not a string it throws
            // InvalidOperationException. For example, under ru-RU with a ru set that lacks this
            // key, the read returns the neutral text.
            return ResourceManager.GetString(StringDecryptor.Decrypt(200016), resourceCulture);
        }
    }
    
    /// <summary>
    /// Like every getter here, this one performs a fresh lookup on each read. Copying the result
    /// into a static field would freeze it to whatever culture was in force at the first read, and
    /// later culture switches would no longer reach that copy.
    /// </summary>
    internal static string Fenvolin_GeneralExpression_InvalidOperationWithDates {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(200120), resourceCulture);
        }
    }
    
    internal static string Fenvolin_GeneralExpression_IsSubqueryMustBeTrue {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            // A null result from GetString passes straight to the caller. A caller that uses it as
            // the format string of string.Format gets ArgumentNullException, while string
            // concatenation treats it as empty, so a missing key can surface as an exception or as
            // blank text depending on how the caller uses it.
            return ResourceManager.GetString(StringDecryptor.Decrypt(200224), resourceCulture);
        }
    }
    
    internal static string Fenvolin_GeneralExpression_NestedAggregateFunctionsAreNotSupported {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(200318), resourceCulture);
        }
    }
    
    /// <summary>
    /// The getter never checks, trims or changes the returned text. Any wording, punctuation or
    /// placeholder it contains comes exactly as stored in the resource set that matched the
    /// culture.
    /// </summary>
    internal static string Fenvolin_GeneralExpression_OnlyAdditionIsSupportedForTextArguments {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(200450), resourceCulture);
        }
    }
    
    internal static string Fenvolin_GeneralExpression_SubqueryIsInvalidIfASubqueryHasMoreThanOneFieldItMustHaveAFORXMLClause {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(200582), resourceCulture);
        }
    }
    
    /// <summary>
    /// By default ResourceManager compares keys case-sensitively unless its IgnoreCase property has
    /// been set to true. A key that differs from the stored name only in letter case therefore
    /// makes this getter return null rather than the intended text.
    /// </summary>
    internal static string Fenvolin_GeneralExpression_subQueryMustHaveAtLeastOneField {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(200776), resourceCulture);
        }
    }
    
    internal static string Fenvolin_GeneralExpression_TooFewArguments {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(200892), resourceCulture);
        }
    }
    
    internal static string Fenvolin_GeneralExpression_UnaryMinusIsAllowedOnly {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(200976), resourceCulture);
        }
    }
    
    internal static string Fenvolin_GeneralExpression_UnaryMinusWithNonNumericArgument {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(201076), resourceCulture);
        }
    }
    
    internal static string Fenvolin_GeneralExpression_UnknownArithmeticOperator {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(201194), resourceCulture);
        }
    }

    /// <summary>
    /// The order in which properties appear in the class has no effect on the lookup. Each getter
    /// stands alone, so moving, grouping or sorting them changes nothing a caller sees.
    /// </summary>
    internal static string Fenvolin_GeneralExpressionConverter_ParametersNotSupportedInBizObjectListFilter {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(201298), resourceCulture);
        }
    }
    
    internal static string Fenvolin_GeneralExpressionConverter_SubqueriesNotSupportedInBizObjectListFilter {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            // The integer arguments do not rise steadily through the class; this one is far below
            // its neighbours. A number for a new property therefore cannot be worked out from the
            // numbers around it. It only produces text if the key Decrypt returns for it exists in
            // the resources.
            return ResourceManager.GetString(StringDecryptor.Decrypt(138616), resourceCulture);
        }
    }
    
    internal static string Fenvolin_GroupByCollection_AsteriskIsInvalidInGroupBy {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(201456), resourceCulture);
        }
    }
    
    internal static string Fenvolin_GroupByCollection_FieldSourceMustBelongToSameQuery {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(201562), resourceCulture);
        }
    }
    
    /// <summary>
    /// From here the class mixes short captions with longer message texts. Both kinds take the
    /// identical path through Decrypt and GetString, so the getter itself says nothing about how
    /// its result will be displayed.
    /// </summary>
    internal static string Fenvolin_GUID {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(201680), resourceCulture);
        }
    }
    
    internal static string Fenvolin_Icons_Icon {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(201706), resourceCulture);
        }
    }
    
    internal static string Fenvolin_Icons_IconIdentifierDescription {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(201744), resourceCulture);
        }
    }
    
    /// <summary>
    /// Fenvolin_Icons_Icon and Fenvolin_Icons_Icons pass different numbers, so they look up
    /// separate keys. Editing the stored text of one leaves the other as it was.
    /// </summary>
    internal static string Fenvolin_Icons_Icons {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(201824), resourceCulture);
        }
    }
    
    internal static string Fenvolin_Icons_Image {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(201864), resourceCulture);
        }
    }
    
    internal static string Fenvolin_Icons_ImageDataDescription {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(201904), resourceCulture);
        }
    }
    
    internal static string Fenvolin_Icons_NumberDescription {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(201974), resourceCulture);
        }
    }
    
    internal static string Fenvolin_Icons_System {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(202038), resourceCulture);
        }
    }
    
    internal static string Fenvolin_Icons_SystemIconDescription {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(202080), resourceCulture);
        }
    }
    
    /// <summary>
    /// The properties are internal and static. Only code in this assembly, or an assembly it grants
    /// access through InternalsVisibleTo, can read them, and reading them needs no instance of the
    /// class.
    /// </summary>
    internal static string Fenvolin_IDSTRING {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(202152), resourceCulture);
        }
    }
    
    internal static string Fenvolin_ImageIndex {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(202186), resourceCulture);
        }
    }
    
    /// <summary>
    /// If ResourceManager finds no resource set at all, not even the neutral one, GetString throws
    /// MissingManifestResourceException instead of returning null. That exception reaches whatever
    /// code read this property, because the getter does not catch it.
    /// </summary>
    internal static string Fenvolin_InaccessibleDatabase {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            // Only the first read for a given culture loads that culture's resource set.
            // ResourceManager keeps the sets it has loaded, so later reads of this or any other
            // property for the same culture reuse them.
            return ResourceManager.GetString(StringDecryptor.Decrypt(68836), resourceCulture);
        }
    }
    
    internal static string Fenvolin_IncorrectCredentials {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(68170), resourceCulture);
        }
    }
    
    internal static string Fenvolin_IncorrectDatabaseUser {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(68228), resourceCulture);
        }
    }
    
    internal static string Fenvolin_IncorrectEnumValue {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(137940), resourceCulture);
        }
    }
    
    /// <summary>
    /// Fenvolin_IncorrectIndexerType and Fenvolin_InvalidIndexerType pass different numbers and so
    /// fetch separate entries. Callers pick between them by property, and a change to one entry's
    /// text never affects the other.
    /// </summary>
    internal static string Fenvolin_IncorrectIndexerType {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(5902), resourceCulture);
        }
    }
    
    internal static string Fenvolin_IncorrectPropType {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(128750), resourceCulture);
        }
    }
    
    internal static string Fenvolin_InstallFolderAccessDenied {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(71146), resourceCulture);
        }
    }
    
    /// <summary>
    /// The property has a getter only. To change what it returns, edit the resource entry behind
    /// its key or add a culture-specific entry; nothing at run time can assign a different value
    /// through this class.
    /// </summary>
    internal static string Fenvolin_InternalQueryProcessorError {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(68288), resourceCulture);
        }
    }
    
    internal static string Fenvolin_InvalidClassifierValue_InvalidFolderValue {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(116528), resourceCulture);
        }
    }
    
    internal static string Fenvolin_InvalidCustomObjectTypeIdentifier {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(64422), resourceCulture);
        }
    }
    
    /// <summary>
    /// Fenvolin_InvalidFileName and Fenvolin_InvalidFolderName are independent lookups. A culture
    /// may define one without the other, and each falls back to the neutral text on its own.
    /// </summary>
    internal static string Fenvolin_InvalidFileName {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(71214), resourceCulture);
        }
    }
    
    internal static string Fenvolin_InvalidFolderName {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(71262), resourceCulture);
        }
    }
    
    internal static string Fenvolin_InvalidIndexerType {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(202224), resourceCulture);
        }
    }
    
    internal static string Fenvolin_InvalidTypeCast {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(123378), resourceCulture);
        }
    }
    
    /// <summary>
    /// Only the key and resourceCulture reach GetString. Any identifier or value a caller wants to
    /// show with this text must therefore be combined with the result by the caller, since the
    /// getter takes no arguments.
    /// </summary>
    internal static string Fenvolin_InventorySystem_NomenclatureBatchIdentifierNotExists {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(121982), resourceCulture);
        }
    }
    
    internal static string Fenvolin_InventorySystem_SerialNumberIdentifierNotExists {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(122234), resourceCulture);
        }
    }
    
    internal static string Fenvolin_IsSystem {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(202278), resourceCulture);
        }
    }
    
    /// <summary>
    /// The Fenvolin_Join_ properties share a name prefix only. Each has its own number and key, so
    /// adding or removing one of them has no effect on the rest.
    /// </summary>
    internal static string Fenvolin_Join_ArgsMustBelongToTheSameSelectQuery {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(15642), resourceCulture);
        }
    }
    
    /// <summary>
    /// ResourceManager's GetString supports calls from several threads at once, so these getters
    /// can be read concurrently without any locking of their own.
    /// </summary>
    internal static string Fenvolin_Join_DatasourceNotFoundInSourceCollection {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(15808), resourceCulture);
        }
    }
    
    internal static string Fenvolin_Join_JoinSourceContainsSourceBeingJoinedTo {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(16004), resourceCulture);
        }
    }
    
    internal static string Fenvolin_Join_JoinSourcesMustNotBeTheSameObject {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(15548), resourceCulture);
        }
    }
    
    internal static string Fenvolin_Join_JoinSourcesQueryIsInvalid {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(15470), resourceCulture);
        }
    }
    
    /// <summary>
    /// This property and Fenvolin_JoinCondition_ThisJoinTypeIsNotSupported pass different numbers.
    /// They fetch separate entries even though their names are alike, so translating one does not
    /// translate the other.
    /// </summary>
    internal static string Fenvolin_Join_JoinTypeNotSupported {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(16354), resourceCulture);
        }
    }
    
    internal static string Fenvolin_Join_MustNotContainAnySourceContainedIn {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(15908), resourceCulture);
        }
    }
    
    internal static string Fenvolin_Join_TheArgumentContainsColumnsThatDoNotBelongToNeitherNor {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(16106), resourceCulture);
        }
    }
    
    internal static string Fenvolin_JoinCollection_AnotherJoinContainsTableOfJoinBeingAdded {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(202312), resourceCulture);
        }
    }
    
    /// <summary>
    /// To add a property, repeat this exact shape with a new number. A number whose key has no
    /// entry in any resource set still compiles and runs; the problem only appears at the first
    /// read, when GetString returns null or throws MissingManifestResourceException as described
    /// above.
    /// </summary>
    internal static string Fenvolin_JoinCollection_JoinAlreadyExistsInCollection {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(29136), resourceCulture);
        }
    }
    
    internal static string Fenvolin_JoinCollection_JoinBelongsToDifferentQuery {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(29034), resourceCulture);
        }
    }
    
    internal static string Fenvolin_JoinCondition_InvalidFieldForJoinConditionFieldMustBelongToOneOfTheTwoJoinedTables {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(202440), resourceCulture);
        }
    }
    
    internal static string Fenvolin_JoinCondition_ThisConditionTypeIsNotSupported {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(202622), resourceCulture);
        }
    }
    
    internal static string Fenvolin_JoinCondition_ThisJoinTypeIsNotSupported {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(202730), resourceCulture);
        }
    }
    
    /// <summary>
    /// Worked trace for one read of this property: 123426 goes to StringDecryptor.Decrypt, and its
    /// result becomes the key. GetString looks that key up in resourceCulture (say de-DE), then in
    /// de, then in the neutral set, and returns the first hit. An entry that exists only in the
    /// neutral set therefore gives the neutral text under de-DE.
    /// </summary>
    internal static string Fenvolin_KeyNameMustStartWith {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(123426), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_BasePlannedLabourResourceCaption {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(202828), resourceCulture);
        }
    }
    
    /// <summary>
    /// The singular and plural caption properties in this group are separate keys with separate
    /// numbers. A culture that translates only one of the pair shows that one translated and falls
    /// back to neutral text for the other.
    /// </summary>
    internal static string Fenvolin_LabourResources_BasePlannedLabourResourcesCaption {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(202942), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_DependentFinishedLabourResourceCaption {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(203058), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_DependentFinishedLabourResourcesCaption {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(203184), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_Employee {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(203312), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_EmployeeIdentifier {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(203378), resourceCulture);
        }
    }
    
    /// <summary>
    /// Fenvolin_LabourResources_FinishDate and Fenvolin_LabourResources_StartDate are plain lookups
    /// like the rest. Any date formatting belongs to the caller, since these getters return stored
    /// text and never touch a date value.
    /// </summary>
    internal static string Fenvolin_LabourResources_FinishDate {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(203464), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_FinishedLabourResourceCaption {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(203534), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_FinishedLabourResourceIdentified {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(203642), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_FinishedLabourResourcesCaption {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(203756), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_LabourLesourceEmployeeName {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(203866), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_LabourResource {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(203968), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_LabourResources {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(204046), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_LabourResourcesIdentifier {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(204126), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_LabourResourcesStandardHours {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(204226), resourceCulture);
        }
    }
    
    /// <summary>
    /// Fenvolin_LabourResources_StandardHours and
    /// Fenvolin_LabourResources_LabourResourcesStandardHours have different numbers and so fetch
    /// different entries. Callers choose between them by property, and each can be edited without
    /// affecting the other.
    /// </summary>
    internal static string Fenvolin_LabourResources_StandardHours {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(204332), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LabourResources_StartDate {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(204408), resourceCulture);
        }
    }
    
    /// <summary>
    /// The Fenvolin_LangId_ properties go through the same ResourceManager and resourceCulture as
    /// every other getter. They have no lookup path of their own and are subject to the same
    /// fallback and null behaviour described earlier.
    /// </summary>
    internal static string Fenvolin_LangId_AccountingDocumentIdentifier {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(204476), resourceCulture);
        }
    }
    
    internal static string Fenvolin_LangId_Active {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(204564), resourceCulture);
        }
    }
    
    /// <summary>
    /// Passing resourceCulture explicitly lets the class select a culture for all of its properties
    /// at once. When resourceCulture is null, GetString uses the thread's current UI culture, so
    /// each thread can get different text from the same property.
    /// </summary>
    internal static string Fenvolin_LangId_ActualityDescription {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return ResourceManager.GetString(StringDecryptor.Decrypt(204608), resourceCulture);
        }
    }
}
}
