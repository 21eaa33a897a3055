/*
 * Exposes read-only static string properties, each of which fetches one localized text on demand.
 * Every getter turns a fixed number into a resource key through Decoder.GetString. It passes that
 * key, together with the shared resourceCulture, to ResourceManager.GetString and returns the
 * result directly. No getter stores anything or calls another getter, so the only state the
 * properties share is ResourceManager and resourceCulture. The only ordering rule is that
 * resourceCulture must hold the wanted culture before a text is read, because each access repeats
 * both lookups and so picks up a culture change on the very next read.
 */
namespace Zenvidex.Fenvolin.Data.Lang {
    internal partial class DataStrings {
        
        /// <summary>
        /// This getter sets the pattern for every property below: a static getter with no backing
        /// field, so this class keeps no copy of the text. A caller that reads the same text many
        /// times, for example inside a loop, pays for both lookups on every read and can keep the
        /// returned string itself.
        /// </summary>
        internal static string Fenvolin_ObjectTypeID {
            // The JIT compiles this getter as a method of its own and never copies its body into a
            // caller. Every getter in the class carries the same attribute, so a getter added here
            // matches the rest only if it carries it too.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The resource key never appears as text in the class; it exists only as the
                // number passed here. Renaming the property therefore leaves the entry being read
                // unchanged, while editing the number makes the getter read a different entry.
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(234618), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypeName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(234660), resourceCulture);
            }
        }
        
        /// <summary>
        /// This starts the Fenvolin_ObjectTypePermissions_ getters. None of them reads another, so
        /// any one can be moved or deleted without affecting its neighbours. Because the properties
        /// are internal, deleting one shows up only as a compile error in code of this assembly
        /// that reads it.
        /// </summary>
        internal static string Fenvolin_ObjectTypePermissions_Calculated {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(234706), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_Collective {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(234788), resourceCulture);
            }
        }
        
        /// <summary>
        /// Fenvolin_ObjectTypePermissions_ImageDescription and
        /// Fenvolin_ObjectTypes_ImageDescription pass different numbers (234870 and 236874). The
        /// permissions text and the object-type text therefore come from separate entries, even
        /// though the property suffixes match.
        /// </summary>
        internal static string Fenvolin_ObjectTypePermissions_ImageDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(234870), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_ImageIndexDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(234964), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_ObjectPermissionIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(235068), resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter shares its suffix with Fenvolin_ObjectTypeID but passes 235204 rather than
        /// 234618. Editing one of the two numbers leaves the other property reading its own entry.
        /// The same holds for Fenvolin_ObjectTypePermissions_ObjectTypeName (235290) against
        /// Fenvolin_ObjectTypeName (234660).
        /// </summary>
        internal static string Fenvolin_ObjectTypePermissions_ObjectTypeID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(235204), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_ObjectTypeName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(235290), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_ObjectTypeNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(235380), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_ObjectTypePermission {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(235492), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_ObjectTypePermissionIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(235594), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_ObjectTypePermissions {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(235738), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_ObjectTypesObjectTypeIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(235842), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_ObjectTypesPermissionIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(235988), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_PermissionID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(236134), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_PermissionName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(236220), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_PermissionNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(236310), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypePermissions_PermissionsObjectTypeIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(236422), resourceCulture);
            }
        }
        
        /// <summary>
        /// This starts the Fenvolin_ObjectTypes_ getters. Whatever ResourceManager.GetString
        /// returns for the key is handed straight to the caller; nothing in this class checks the
        /// value or substitutes a default text.
        /// </summary>
        internal static string Fenvolin_ObjectTypes_Arranged {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(236568), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_CanLink {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(236626), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_CanLinkDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(236682), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_Categories {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(236760), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_Image {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(236822), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_ImageDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(236874), resourceCulture);
            }
        }
        
        /// <summary>
        /// A caption and its matching Description property, such as Fenvolin_ObjectTypes_ImageIndex
        /// (236948) and Fenvolin_ObjectTypes_ImageIndexDescription (237010), are linked only by
        /// their names. Nothing in the code keeps the two texts consistent with each other.
        /// </summary>
        internal static string Fenvolin_ObjectTypes_ImageIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(236948), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_ImageIndexDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(237010), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_NotationCaseSensitive {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(237094), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_NotationCaseSensitiveDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(237178), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_ObjectNamingRule {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(237284), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_ObjectNamingRuleDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(237358), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_ObjectParameter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(237454), resourceCulture);
            }
        }
        
        /// <summary>
        /// Fenvolin_ObjectTypes_ObjectType and Fenvolin_ObjectTypes_ObjectTypes differ by a single
        /// letter, yet they read different entries (237526 and 238088). Picking the wrong one still
        /// compiles, so only the displayed text reveals the mistake.
        /// </summary>
        internal static string Fenvolin_ObjectTypes_ObjectType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(237526), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_ObjectTypeArrangedDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(237588), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_ObjectTypeCategoriesDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(237688), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_ObjectTypeIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(237792), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_ObjectTypeIsSystemDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(237896), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_ObjectTypeNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(237996), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_ObjectTypes {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(238088), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_ObjectTypeUniqueNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(238152), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_PlannedStep {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(238256), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_System {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(238320), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ObjectTypes_UniqueName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(238374), resourceCulture);
            }
        }
        
        /// <summary>
        /// This starts the Fenvolin_OrderByCollection_ getters. Each text comes back exactly as
        /// stored, so if an entry holds placeholders, filling them, for example through
        /// string.Format, is left to the caller.
        /// </summary>
        internal static string Fenvolin_OrderByCollection_columnIsInvalidAQueryColumnCanBeUsedIfQueryIsTheOnlyQueryInTheRootUnion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(9198), resourceCulture);
            }
        }
        
        internal static string Fenvolin_OrderByCollection_columnIsInvalidItWasNotFoundInTheOwnersColumnCollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(9394), resourceCulture);
            }
        }
        
        internal static string Fenvolin_OrderByCollection_columnMustNotBeNull {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(9106), resourceCulture);
            }
        }
        
        internal static string Fenvolin_OrderByCollection_exprMustNotBeNull {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(9734), resourceCulture);
            }
        }
        
        internal static string Fenvolin_OrderByCollection_FieldNotFoundInFieldCollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(238436), resourceCulture);
            }
        }
        
        internal static string Fenvolin_OrderByCollection_ThereIsNoColumnWithTheSpecifiedIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(9584), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Fenvolin_OrderByItem_ getters use the same lookup as the Fenvolin_OrderByCollection_
        /// ones. Reading the text tests no sort order or column; any check the message describes
        /// must be made by the code that uses it.
        /// </summary>
        internal static string Fenvolin_OrderByItem_SortOrderNotSupported {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(16538), resourceCulture);
            }
        }
        
        internal static string Fenvolin_OrderByItem_UnableToSortByAsterisk {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(238550), resourceCulture);
            }
        }
        
        internal static string Fenvolin_OwnerID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(238636), resourceCulture);
            }
        }
        
        /// <summary>
        /// This property name starts its last part with a lower-case letter, unlike its neighbours.
        /// C# names are case sensitive, so callers must spell it exactly as Fenvolin_ownerIsNull.
        /// </summary>
        internal static string Fenvolin_ownerIsNull {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(16472), resourceCulture);
            }
        }
        
        /// <summary>
        /// This starts the Fenvolin_ParameterCollection_ getters. Reading one fetches text only and
        /// inspects no parameter collection, so the duplicate, empty-name and in-use conditions
        /// these names refer to are not enforced here.
        /// </summary>
        internal static string Fenvolin_ParameterCollection_InvalidArgumentType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(238668), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ParameterCollection_ParameterNameCannotBeEmpty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(238764), resourceCulture);
            }
        }
        
        /// <summary>
        /// Fenvolin_ParameterCollection_ParameterWithThisNameAlreadyExistsInTheCollection (238874)
        /// and Fenvolin_ParameterCollection_ThisParameterAlreadyExistsInTheCollection (239228) have
        /// near-identical names but separate entries. Choosing between them is up to the caller.
        /// </summary>
        internal static string Fenvolin_ParameterCollection_ParameterWithThisNameAlreadyExistsInTheCollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(238874), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ParameterCollection_TheParameterCannotBeAddedToTheCollectionItWasCreatedForADifferentQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(239030), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ParameterCollection_ThisParameterAlreadyExistsInTheCollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(239228), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ParameterCollection_UnableToClearParameterCollectionSomeParametersAreUsedInTheQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(239368), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ParameterCollection_UnableToRemoveThisParameterFromTheCollectionTheParameterIsUsedInTheQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(239552), resourceCulture);
            }
        }
        
        /// <summary>
        /// The getters write no shared state and only read ResourceManager and resourceCulture.
        /// Concurrent reads from several threads therefore change nothing in this class.
        /// </summary>
        internal static string Fenvolin_ParameterItems_ItemValueDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(239754), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ParameterItems_ParameterID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(239842), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ParameterItems_ParameterIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(239912), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ParameterItems_ParameterItem {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(240020), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ParameterItems_ParameterItemIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(240094), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ParameterItems_ParameterItems {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(240210), resourceCulture);
            }
        }
        
        internal static string Fenvolin_ParameterItems_Value {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(240286), resourceCulture);
            }
        }
        
        /// <summary>
        /// This starts the Fenvolin_Parameters_ getters. Fenvolin_Parameters_ParameterItems
        /// (240534) and Fenvolin_ParameterItems_ParameterItems (240210) share a suffix but come
        /// from different groups and read different entries.
        /// </summary>
        internal static string Fenvolin_Parameters_DataType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(240344), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Parameters_IsUnique {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(240400), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Parameters_IsUniqueDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(240456), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Parameters_ParameterItems {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(240534), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Parameters_ParameterItemsDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(240602), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Parameters_Parameters {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(240692), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Parameters_ParameterType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(240752), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Parameters_ParameterTypeDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(240818), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Parameters_ParameterTypeIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(240906), resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every property here, this one has no setter, so the text cannot be replaced through
        /// the property. Changing what it returns means changing the resource entry that its number
        /// leads to for the culture in use.
        /// </summary>
        internal static string Fenvolin_Parameters_ParameterTypeNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(ObfuscatedStrings.Decoder.GetString(241014), resourceCulture);
            }
        }
    }
}
