/*
 * Each localized text is exposed as a read-only static property. Its getter passes one fixed key
 * and the shared resourceCulture value to ResourceManager.GetString, so every read does a fresh
 * lookup for whatever culture resourceCulture holds at that moment. No property stores its result
 * or keeps state of its own. ResourceManager and resourceCulture are the only inputs the getters
 * share, so changing resourceCulture changes what every later read returns. Each key literal
 * repeats its property name character for character, and that pairing is the only link to the
 * resource entries: renaming a property does not change the key it reads unless the literal and
 * the resource entry are renamed with it.
 */
namespace Zenvidex.Fenvolin.Data.Lang {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class DataStrings {
        
        /// <summary>
        /// Because there is only a getter, callers cannot replace the text. Every access runs the
        /// lookup again instead of returning a stored value, so two reads of this property go to
        /// the resources twice.
        /// </summary>
        internal static string Vogbit_MultiClassifiedObjects_NameDescription {
            // NoInlining keeps the getter a separate call that the JIT never folds into its
            // caller, so the property shows up as its own frame in a stack trace. The same
            // attribute sits on every getter in this class and can be copied as is when a property
            // is added.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key must equal the resource entry name exactly. For example, if this
                // property is read while resourceCulture holds one culture, and read again after
                // resourceCulture is changed, the two lookups are separate and can return
                // different texts.
                return ResourceManager.GetString("Vogbit_MultiClassifiedObjects_NameDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Vogbit_MultiClassifiedObjects_ prefix is part of the key itself. Moving a property
        /// to another group therefore means renaming its resource entry as well, or the lookup will
        /// no longer find it.
        /// </summary>
        internal static string Vogbit_MultiClassifiedObjects_ObjectNotationDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_MultiClassifiedObjects_ObjectNotationDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vogbit_Name has no group segment. It is a separate entry from the group keys ending in
        /// NameDescription, so editing its text leaves those descriptions unchanged.
        /// </summary>
        internal static string Vogbit_Name {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Vogbit_NamedObjectCollection_ keys start here. Each getter reads only its own entry,
        /// so adding a message to this group takes both a new property and a new resource entry
        /// with the identical key.
        /// </summary>
        internal static string Vogbit_NamedObjectCollection_AddedItemMustNotBeNull {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NamedObjectCollection_AddedItemMustNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and Vogbit_NamedObjectCollection_ThisItemAlreadyExistsInTheCollection are two
        /// different entries. Their texts are looked up independently even though the names
        /// overlap, so changing one leaves the other as it was.
        /// </summary>
        internal static string Vogbit_NamedObjectCollection_AnItemWithThisNameAlreadyExistsInTheCollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NamedObjectCollection_AnItemWithThisNameAlreadyExistsInTheCollection", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is too long for one line, so its getter writes it as two literals joined with
        /// plus.
        /// </summary>
        internal static string Vogbit_NamedObjectCollection_CannotChangeItemNameAnItemWithTheSpecifiedNameAlreadyExistsInTheCollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The two literals are joined at compile time into one constant, so GetString gets
                // a single key equal to the property name. An edit that adds a space or character
                // at the join changes the key, and the entry will no longer match.
                return ResourceManager.GetString("Vogbit_NamedObjectCollection_CannotChangeItemNameAnItemWithTheSpecifiedNameAlreadyExi" +
                        "stsInTheCollection", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key shares the prefix up to CannotChangeItemName with the property above and
        /// differs only after it. A typo in either literal sends the lookup to the wrong entry or
        /// to none.
        /// </summary>
        internal static string Vogbit_NamedObjectCollection_CannotChangeItemNameItemWithTheSpecifiedNameWasNotFound {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NamedObjectCollection_CannotChangeItemNameItemWithTheSpecifiedNameWasNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        /// ItemNameMustNotBeNull and AddedItemMustNotBeNull are separate keys. Each is read by its
        /// own getter, so neither text is built from the other.
        /// </summary>
        internal static string Vogbit_NamedObjectCollection_ItemNameMustNotBeNull {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NamedObjectCollection_ItemNameMustNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the earlier long key, this key is split across literals that are joined into one
        /// constant before the call. Any edit must keep the joined text equal to the resource entry
        /// name.
        /// </summary>
        internal static string Vogbit_NamedObjectCollection_ThisCollectionDoesNotSupportSettingValueViaTheIndexer {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NamedObjectCollection_ThisCollectionDoesNotSupportSettingValueViaTheIndexer" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// ThisItemAlreadyExistsInTheCollection is a separate entry from
        /// AnItemWithThisNameAlreadyExistsInTheCollection. A maintainer changing one message must
        /// edit the entry behind this exact key.
        /// </summary>
        internal static string Vogbit_NamedObjectCollection_ThisItemAlreadyExistsInTheCollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NamedObjectCollection_ThisItemAlreadyExistsInTheCollection", resourceCulture);
            }
        }
        
        /// <summary>
        /// ThisItemBelongsToAnotherOwner is the last key in the Vogbit_NamedObjectCollection_
        /// group. Like the others, the getter only reads text and checks no ownership itself.
        /// </summary>
        internal static string Vogbit_NamedObjectCollection_ThisItemBelongsToAnotherOwner {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NamedObjectCollection_ThisItemBelongsToAnotherOwner", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vogbit_NamedObjectNotFoundInCollection sits outside the Vogbit_NamedObjectCollection_
        /// group, because its key has no segment after the prefix. Renaming it into that group
        /// would be a new key with a new resource entry.
        /// </summary>
        internal static string Vogbit_NamedObjectNotFoundInCollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NamedObjectNotFoundInCollection", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vogbit_No is a short ungrouped key. Its text comes only from the resources for
        /// resourceCulture, and this class supplies no fixed fallback wording of its own.
        /// </summary>
        internal static string Vogbit_No {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_No", resourceCulture);
            }
        }

        /// <summary>
        /// The Vogbit_Nomenclature_ keys mostly come in pairs of a label and a matching Description
        /// key, such as MeasureConvertings and MeasureConvertingsDescription. Each half is read by
        /// its own getter, so each entry has to exist under its own exact name.
        /// </summary>
        internal static string Vogbit_Nomenclature_MeasureConvertings {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_Nomenclature_MeasureConvertings", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Description half of the MeasureConvertings pair. Its key is the label key
        /// with Description appended, so renaming the label means renaming both entries.
        /// </summary>
        internal static string Vogbit_Nomenclature_MeasureConvertingsDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_Nomenclature_MeasureConvertingsDescription", resourceCulture);
            }
        }

        /// <summary>
        /// The repeated Nomenclature segment is part of the key and has to stay as written for the
        /// lookup to find the entry.
        /// </summary>
        internal static string Vogbit_Nomenclature_Nomenclature {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_Nomenclature_Nomenclature", resourceCulture);
            }
        }

        /// <summary>
        /// NomenclatureItem and Nomenclature are two distinct entries. One is not derived from the
        /// other by adding Item.
        /// </summary>
        internal static string Vogbit_Nomenclature_NomenclatureItem {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_Nomenclature_NomenclatureItem", resourceCulture);
            }
        }

        /// <summary>
        /// Only a Description key exists for NomenclatureRegistrationCards. No label key by that
        /// name is read anywhere in this class, so a label would need both a new property and a new
        /// entry.
        /// </summary>
        internal static string Vogbit_Nomenclature_NomenclatureRegistrationCardsDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_Nomenclature_NomenclatureRegistrationCardsDescription", resourceCulture);
            }
        }

        /// <summary>
        /// Parties is the label half of a pair whose Description half follows. The two getters read
        /// separate entries.
        /// </summary>
        internal static string Vogbit_Nomenclature_Parties {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_Nomenclature_Parties", resourceCulture);
            }
        }

        /// <summary>
        /// This key is the Parties label key with Description appended, the same pattern as the
        /// other pairs in this group.
        /// </summary>
        internal static string Vogbit_Nomenclature_PartiesDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_Nomenclature_PartiesDescription", resourceCulture);
            }
        }

        /// <summary>
        /// SerialNumbers is another label and Description pair. Each key is looked up on its own,
        /// so one text can change without touching the other.
        /// </summary>
        internal static string Vogbit_Nomenclature_SerialNumbers {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_Nomenclature_SerialNumbers", resourceCulture);
            }
        }

        /// <summary>
        /// Description half of the SerialNumbers pair.
        /// </summary>
        internal static string Vogbit_Nomenclature_SerialNumbersDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_Nomenclature_SerialNumbersDescription", resourceCulture);
            }
        }

        /// <summary>
        /// Every key in the Vogbit_NomenclatureBatchs_ group uses the spelling Batchs. The lookup
        /// matches the literal text, so that spelling must be kept exactly as it appears in the
        /// resource entries.
        /// </summary>
        internal static string Vogbit_NomenclatureBatchs_CommentDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NomenclatureBatchs_CommentDescription", resourceCulture);
            }
        }

        /// <summary>
        /// The singular NomenclatureBatch and the plural NomenclatureBatchs that follows are
        /// separate keys. They are read independently.
        /// </summary>
        internal static string Vogbit_NomenclatureBatchs_NomenclatureBatch {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NomenclatureBatchs_NomenclatureBatch", resourceCulture);
            }
        }

        /// <summary>
        /// The plural key repeats the group segment after the prefix, the same way
        /// Vogbit_Nomenclature_Nomenclature does. Both segments are required.
        /// </summary>
        internal static string Vogbit_NomenclatureBatchs_NomenclatureBatchs {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NomenclatureBatchs_NomenclatureBatchs", resourceCulture);
            }
        }

        /// <summary>
        /// This Description key is a separate entry from the ungrouped
        /// Vogbit_NomenclatureIdentifier further down. Changing the text of one does not change the
        /// other.
        /// </summary>
        internal static string Vogbit_NomenclatureBatchs_NomenclatureIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NomenclatureBatchs_NomenclatureIdentifierDescription", resourceCulture);
            }
        }

        /// <summary>
        /// NumberDescription under the batch prefix is a separate entry from the ungrouped
        /// Vogbit_Number key.
        /// </summary>
        internal static string Vogbit_NomenclatureBatchs_NumberDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NomenclatureBatchs_NumberDescription", resourceCulture);
            }
        }

        /// <summary>
        /// SortOrderDescription is the last key in the batch group. It returns text only and holds
        /// no ordering value, whatever its name suggests.
        /// </summary>
        internal static string Vogbit_NomenclatureBatchs_SortOrderDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NomenclatureBatchs_SortOrderDescription", resourceCulture);
            }
        }

        /// <summary>
        /// Vogbit_NomenclatureIdentifier is an ungrouped key. Every group that needs its own
        /// wording uses a prefixed Description key instead of this one.
        /// </summary>
        internal static string Vogbit_NomenclatureIdentifier {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NomenclatureIdentifier", resourceCulture);
            }
        }

        /// <summary>
        /// Vogbit_Notation is ungrouped. Several groups have their own ObjectNotationDescription
        /// keys, and those are looked up apart from this one.
        /// </summary>
        internal static string Vogbit_Notation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_Notation", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the stored text as it is and does no formatting. If the text needs
        /// values inserted into it, the caller has to do that step.
        /// </summary>
        internal static string Vogbit_NotationAndNameAreNotSpecified {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_NotationAndNameAreNotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vogbit_Number is ungrouped and is separate from NumberDescription under the batch
        /// prefix.
        /// </summary>
        internal static string Vogbit_Number {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_Number", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vogbit_Object is a single ungrouped key. Other keys that contain Object, such as
        /// Vogbit_ObjectID, are separate entries.
        /// </summary>
        internal static string Vogbit_Object {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_Object", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter only reads resource text. It checks no object's disposed state, so any
        /// disposed check has to happen before this text is read.
        /// </summary>
        internal static string Vogbit_ObjectAlreadyDisposed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectAlreadyDisposed", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Vogbit_ObjectCategories_ keys start here. They mix label keys such as
        /// CategoryIdentifier and CategoryName with Description keys, and each label and its
        /// description are two entries read by two properties.
        /// </summary>
        internal static string Vogbit_ObjectCategories_CategoryIdentifier {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategories_CategoryIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the Description half of CategoryIdentifier. Its key is the label key with
        /// Description appended.
        /// </summary>
        internal static string Vogbit_ObjectCategories_CategoryIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategories_CategoryIdentifierDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vogbit_ObjectCategories_CategoryName and Vogbit_ObjectCategoryBase_CategoryName further
        /// down are different keys. Each property reads only its own, so editing one entry does not
        /// change the other.
        /// </summary>
        internal static string Vogbit_ObjectCategories_CategoryName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategories_CategoryName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description half of CategoryName within this group.
        /// </summary>
        internal static string Vogbit_ObjectCategories_CategoryNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategories_CategoryNameDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// FolderLevelDescription exists both here and under Vogbit_ObjectCategoryBase_. The two
        /// keys are looked up independently and can return different texts.
        /// </summary>
        internal static string Vogbit_ObjectCategories_FolderLevelDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategories_FolderLevelDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plural ObjectCategories and the singular ObjectCategory that follows are two keys.
        /// Each repeats a group segment, and both segments must be kept.
        /// </summary>
        internal static string Vogbit_ObjectCategories_ObjectCategories {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategories_ObjectCategories", resourceCulture);
            }
        }
        
        /// <summary>
        /// Singular entry of the pair. It is read separately from the plural.
        /// </summary>
        internal static string Vogbit_ObjectCategories_ObjectCategory {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategories_ObjectCategory", resourceCulture);
            }
        }
        
        /// <summary>
        /// ObjectIdentifierDescription also appears under Vogbit_ObjectDependencies_. The prefix
        /// makes them two entries with separate texts.
        /// </summary>
        internal static string Vogbit_ObjectCategories_ObjectIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategories_ObjectIdentifierDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// ParentIdentifierDescription is duplicated under Vogbit_ObjectCategoryBase_. Each prefix
        /// selects its own entry.
        /// </summary>
        internal static string Vogbit_ObjectCategories_ParentIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategories_ParentIdentifierDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Vogbit_ObjectCategoryBase_ group repeats several names from
        /// Vogbit_ObjectCategories_, namely CategoryName, FolderLevelDescription and
        /// ParentIdentifierDescription, under a different prefix. The two sets are therefore read
        /// independently.
        /// </summary>
        internal static string Vogbit_ObjectCategoryBase_CategoryName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategoryBase_CategoryName", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the Vogbit_ObjectCategoryBase_ copy of FolderLevelDescription, a separate entry
        /// from the one under Vogbit_ObjectCategories_.
        /// </summary>
        internal static string Vogbit_ObjectCategoryBase_FolderLevelDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategoryBase_FolderLevelDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// ImageIndex, SelectedImageIndex and StateImageIndex each come as a label plus a
        /// Description key, six entries in all. Every one of them returns a string, not a number,
        /// whatever its name suggests.
        /// </summary>
        internal static string Vogbit_ObjectCategoryBase_ImageIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategoryBase_ImageIndex", resourceCulture);
            }
        }
        
        /// <summary>
        /// ImageIndexDescription under this prefix is separate from
        /// Vogbit_ObjectDependencies_ImageIndexDescription. Each one is edited in its own resource
        /// entry.
        /// </summary>
        internal static string Vogbit_ObjectCategoryBase_ImageIndexDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategoryBase_ImageIndexDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// NameDescription here is distinct from Vogbit_MultiClassifiedObjects_NameDescription.
        /// Only the prefix tells them apart, so it must stay exact.
        /// </summary>
        internal static string Vogbit_ObjectCategoryBase_NameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategoryBase_NameDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the Vogbit_ObjectCategoryBase_ copy of ParentIdentifierDescription, looked up
        /// apart from the Vogbit_ObjectCategories_ one.
        /// </summary>
        internal static string Vogbit_ObjectCategoryBase_ParentIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategoryBase_ParentIdentifierDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// RootIdentifierDescription is a separate key from Vogbit_ObjectFolderBase_RootID further
        /// down. The two are not linked by the lookup.
        /// </summary>
        internal static string Vogbit_ObjectCategoryBase_RootIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategoryBase_RootIdentifierDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label half of the SelectedImageIndex pair. Like the other image keys, it returns text
        /// only.
        /// </summary>
        internal static string Vogbit_ObjectCategoryBase_SelectedImageIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategoryBase_SelectedImageIndex", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description half of SelectedImageIndex, formed by appending Description to the label
        /// key.
        /// </summary>
        internal static string Vogbit_ObjectCategoryBase_SelectedImageIndexDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategoryBase_SelectedImageIndexDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label half of the StateImageIndex pair, the third of the image keys in this group.
        /// </summary>
        internal static string Vogbit_ObjectCategoryBase_StateImageIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategoryBase_StateImageIndex", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description half of StateImageIndex and the last key in the Vogbit_ObjectCategoryBase_
        /// group.
        /// </summary>
        internal static string Vogbit_ObjectCategoryBase_StateImageIndexDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectCategoryBase_StateImageIndexDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Vogbit_ObjectDependencies_ group has four separate keys, ContainedIn, Contains,
        /// UsedIn and Using. Each getter reads one of them, and no text here is built from another.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_ContainedIn {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_ContainedIn", resourceCulture);
            }
        }
        
        /// <summary>
        /// Contains is its own entry. It is not derived from ContainedIn by trimming the key.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_Contains {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_Contains", resourceCulture);
            }
        }
        
        /// <summary>
        /// DependencePath is a label key with no Description partner in this class.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_DependencePath {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_DependencePath", resourceCulture);
            }
        }
        
        /// <summary>
        /// DependencyType is a label key. The related ObjectType label that follows is a separate
        /// entry.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_DependencyType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_DependencyType", resourceCulture);
            }
        }
        
        /// <summary>
        /// DependentObjectIdentifier is a label key, separate from ObjectIdentifierDescription in
        /// the same group.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_DependentObjectIdentifier {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_DependentObjectIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vogbit_ObjectDependencies_FieldDescription is a key of its own. The key below extends it
        /// with more Description segments and is a different entry.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_FieldDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_FieldDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in DescriptionDescriptionDescription and must stay exactly as written,
        /// because the lookup compares the full literal and a shortened key would select another
        /// entry or none.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_FieldDescriptionDescriptionDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_FieldDescriptionDescriptionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// ImageIndexDescription under this prefix is a separate entry from
        /// Vogbit_ObjectCategoryBase_ImageIndexDescription.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_ImageIndexDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_ImageIndexDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plural ObjectDependencies and the singular ObjectDependency that follows are
        /// separate keys. Each repeats a group segment after the prefix.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_ObjectDependencies {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_ObjectDependencies", resourceCulture);
            }
        }
        
        /// <summary>
        /// Singular entry of the pair, read by its own getter.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_ObjectDependency {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_ObjectDependency", resourceCulture);
            }
        }
        
        /// <summary>
        /// ObjectIdentifierDescription, ObjectNameDescription and ObjectNotationDescription form a
        /// set of three independent Description keys for this group.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_ObjectIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_ObjectIdentifierDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// ObjectNameDescription is separate from the ungrouped Vogbit_Name and from the
        /// NameDescription keys under other prefixes.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_ObjectNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_ObjectNameDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has the same ending as Vogbit_MultiClassifiedObjects_ObjectNotationDescription,
        /// but the different prefix makes it a separate entry.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_ObjectNotationDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_ObjectNotationDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// ObjectType is the label. ObjectTypeIdentifierDescription and ObjectTypeNameDescription
        /// below are two further entries, not parts of this one.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_ObjectType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_ObjectType", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description key for the type identifier. It is read apart from the ObjectType label.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_ObjectTypeIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_ObjectTypeIdentifierDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description key for the type name, the last of the three ObjectType keys.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_ObjectTypeNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_ObjectTypeNameDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// UsedIn and the Using key that follows are two separate entries, both read by this
        /// group's getters.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_UsedIn {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_UsedIn", resourceCulture);
            }
        }
        
        /// <summary>
        /// Using is the last key in the Vogbit_ObjectDependencies_ group.
        /// </summary>
        internal static string Vogbit_ObjectDependencies_Using {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectDependencies_Using", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vogbit_ObjectFolderBase_RootID is the only key under its prefix in this class. It is
        /// separate from Vogbit_ObjectCategoryBase_RootIdentifierDescription.
        /// </summary>
        internal static string Vogbit_ObjectFolderBase_RootID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectFolderBase_RootID", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Vogbit_ObjectHierarchy_ group has three keys. The repeated ObjectHierarchy segment
        /// is part of each key and must be kept.
        /// </summary>
        internal static string Vogbit_ObjectHierarchy_ObjectHierarchy {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectHierarchy_ObjectHierarchy", resourceCulture);
            }
        }
        
        /// <summary>
        /// ObjectHierarchyItem is a separate entry from ObjectHierarchy. The Item suffix makes it a
        /// different key, not a derived one.
        /// </summary>
        internal static string Vogbit_ObjectHierarchy_ObjectHierarchyItem {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectHierarchy_ObjectHierarchyItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// ObjectHierarchyOfDependentObject is the third hierarchy key, read independently like the
        /// other two.
        /// </summary>
        internal static string Vogbit_ObjectHierarchy_ObjectHierarchyOfDependentObject {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectHierarchy_ObjectHierarchyOfDependentObject", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vogbit_ObjectID is an ungrouped key, distinct from the ObjectIdentifierDescription
        /// entries under the category and dependency prefixes.
        /// </summary>
        internal static string Vogbit_ObjectID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectID", resourceCulture);
            }
        }
    }
}
