/*
 * Supplies localized display texts for a data layer as read-only static string properties, one per
 * caption or message. Each getter passes a fixed integer to StringTable.Decoder.Get to get its
 * resource key, then hands that key and the shared resourceCulture to ResourceManager.GetString.
 * Nothing is cached, so every read repeats both the key lookup and the resource lookup, and a
 * change to resourceCulture shows up on the next read. The C# property names play no part in the
 * lookup; only each integer decides which resource text is returned.
 */
namespace Zenvidex.Fenvolin.Data.Lang {
    internal partial class DataStrings {
        
        /// <summary>
        /// The integer passed to Decoder.Get, not this property name, chooses the text, so renaming
        /// the property leaves its value unchanged while changing the integer changes it.
        /// </summary>
        internal static string Fenvolin_LangId_BatchComment {
            // NoInlining stops the JIT from folding this getter into its callers, so every access
            // makes a real call into this method, and that call does a fresh lookup.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // C# evaluates the ResourceManager receiver first, then Decoder.Get, then
                // resourceCulture; if Decoder.Get throws, GetString never runs and the exception
                // leaves this getter unchanged.
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(204680), resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate from BatchComment and MaterialConsumptionBatchNumber, each with its own index,
        /// so each can be translated on its own.
        /// </summary>
        internal static string Fenvolin_LangId_BatchNumber {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // GetString searches the given culture, then its parent cultures, then the neutral
                // resources, and returns null when none of them holds the key, so callers may get
                // null.
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(204736), resourceCulture);
            }
        }
        
        /// <summary>
        /// Its index, 64506, sits far below the ascending run around it, so indices here are not in
        /// the same order as the properties and new entries cannot take the next free number.
        /// </summary>
        internal static string Fenvolin_LangId_CannotLoadFile {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // With resourceCulture null, GetString uses the thread's current UI culture, so
                // the result can differ from thread to thread.
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(64506), resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading Caption twice does two full lookups; a caller that needs one stable text for an
        /// operation should read it once and keep the value.
        /// </summary>
        internal static string Fenvolin_LangId_Caption {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(204790), resourceCulture);
            }
        }
        
        /// <summary>
        /// Configurations, Groups and Pages each resolve their own key, so pluralized captions can
        /// differ per culture.
        /// </summary>
        internal static string Fenvolin_LangId_Configurations {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(204836), resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter passes on whatever GetString returns and adds nothing to it, such as a
        /// feature number; any filling-in happens in the caller.
        /// </summary>
        internal static string Fenvolin_LangId_FeatureNumberIsNotSupported {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(204896), resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned text depends only on the index and resourceCulture at the moment of the
        /// call; no argument or instance state affects it.
        /// </summary>
        internal static string Fenvolin_LangId_FinishedSteps {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(204982), resourceCulture);
            }
        }
        
        /// <summary>
        /// FolderID, OwnerID and ParentID use three distinct indices, so each identifier column can
        /// carry its own caption.
        /// </summary>
        internal static string Fenvolin_LangId_FolderID {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205040), resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, it is static and keeps no state, so it can be called before any
        /// data object exists.
        /// </summary>
        internal static string Fenvolin_LangId_Groups {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205088), resourceCulture);
            }
        }
        
        /// <summary>
        /// ID and Identifier are separate resources, so they may render differently in the same
        /// culture.
        /// </summary>
        internal static string Fenvolin_LangId_ID {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205132), resourceCulture);
            }
        }
        
        /// <summary>
        /// Editing the text for one culture changes only the resource value; this code stays the
        /// same because it holds only the index.
        /// </summary>
        internal static string Fenvolin_LangId_Identifier {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205168), resourceCulture);
            }
        }
        
        /// <summary>
        /// ImageIndex, SelectedIndex and StateIndex resolve separately, so they are three distinct
        /// captions, not one shared one.
        /// </summary>
        internal static string Fenvolin_LangId_ImageIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205220), resourceCulture);
            }
        }
        
        /// <summary>
        /// The name is used as it stands; a caller that looks this member up by name through
        /// reflection must spell it exactly like this.
        /// </summary>
        internal static string Fenvolin_LangId_LabourRecourcesStartDate {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205272), resourceCulture);
            }
        }
        
        /// <summary>
        /// Pairs with LabourRecourcesStartDate only by naming; the two indices are unrelated, and
        /// each lookup runs independently.
        /// </summary>
        internal static string Fenvolin_LangId_LabourResourcesFinishDate {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205352), resourceCulture);
            }
        }
        
        /// <summary>
        /// Locked and LockerIdentifierDescription are distinct keys, so changing one does not
        /// affect the other.
        /// </summary>
        internal static string Fenvolin_LangId_Locked {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205434), resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the resource text exactly as stored, with no trimming or formatting
        /// applied.
        /// </summary>
        internal static string Fenvolin_LangId_LockerIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205478), resourceCulture);
            }
        }
        
        /// <summary>
        /// Even a connection-failure message is read from local resources through ResourceManager,
        /// so this getter does no network access.
        /// </summary>
        internal static string Fenvolin_LangId_LostInternetConnection {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205564), resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read of this property calls Decoder.Get again, so the key is never stored in a
        /// field between calls.
        /// </summary>
        internal static string Fenvolin_LangId_MasterCalculatedDocumentIdentifier {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205640), resourceCulture);
            }
        }
        
        /// <summary>
        /// MaterialConsumption and MaterialConsumptions use different indices, so the singular and
        /// plural forms are separate resources.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumption {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205740), resourceCulture);
            }
        }
        
        /// <summary>
        /// Three batch-comment captions exist (plain, material consumption, nomenclature), each
        /// with its own index, so they can be translated differently.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionBatchComment {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205810), resourceCulture);
            }
        }
        
        /// <summary>
        /// Distinct from BatchNumber; pointing both at one index would make them return the same
        /// text in every culture.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionBatchNumber {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205904), resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter, it returns null if the resolved key is absent from the culture chain,
        /// so a caption bound here can come out empty.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionComment {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(205996), resourceCulture);
            }
        }
        
        /// <summary>
        /// The index passed here differs from the one used by Identifier, so the consumption
        /// identifier caption is independent.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionIdentifier {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(206080), resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate from MeasureName, so the consumption view and the plain measure view can show
        /// different captions.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionMeasureName {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(206170), resourceCulture);
            }
        }
        
        /// <summary>
        /// Pairs with MeasureNotation under its own index, so the two notation captions can differ
        /// per culture.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionMeasureNotation {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(206262), resourceCulture);
            }
        }
        
        /// <summary>
        /// Resolves its own key, distinct from the other batch identifier captions, using the same
        /// two-step lookup as every getter.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionNomenclatureBatchIdentifier {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(206362), resourceCulture);
            }
        }
        
        /// <summary>
        /// Distinct from NomenclatureName; each is fetched under its own index and culture.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionNomenclatureName {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(206486), resourceCulture);
            }
        }
        
        /// <summary>
        /// Distinct from NomenclatureNotation and Notation, so three notation captions can be
        /// changed one at a time.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionNomenclatureNotation {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(206588), resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate from RecipientMeasureNotation, so changing one resource text does not affect
        /// the other.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionRecipientMeasureNotation {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(206698), resourceCulture);
            }
        }
        
        /// <summary>
        /// Plural of MaterialConsumption under its own index; code that needs the plural must read
        /// this property, not the singular one.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptions {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(206816), resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate from SerialNumber, so each can be given its own wording in resources.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionSerialNumber {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(206888), resourceCulture);
            }
        }
        
        /// <summary>
        /// Same pattern as SerialNumberComment but with its own index, so the two texts are kept
        /// apart.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionSerialNumberComment {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(206982), resourceCulture);
            }
        }
        
        /// <summary>
        /// The third serial-number caption for consumption, with its own index and the same
        /// uncached lookup.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionSerialNumberIdentifier {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(207090), resourceCulture);
            }
        }
        
        /// <summary>
        /// The "MaterialConsumptions" prefix here and the singular prefix nearby are separate C#
        /// names; they do not share keys.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionsMeasureIdentifier {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(207204), resourceCulture);
            }
        }
        
        /// <summary>
        /// Distinct from Quantity and RecipientQuantity; each of the three has its own index.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionsQuantity {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // As everywhere here, resourceCulture is read at call time, not captured when the
                // class loads.
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(207310), resourceCulture);
            }
        }
        
        /// <summary>
        /// Pairs with MaterialConsumptionRecipientMeasureNotation only by naming; their indices are
        /// unrelated.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialConsumptionsRecipientMeasureIdentifier {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(207398), resourceCulture);
            }
        }
        
        /// <summary>
        /// The name is used with its capital L as written; reflection or binding by name must match
        /// it exactly.
        /// </summary>
        internal static string Fenvolin_LangId_MateriaLResource {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(207522), resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate from MateriaLResource, so the quantity description changes apart from the
        /// resource caption.
        /// </summary>
        internal static string Fenvolin_LangId_MaterialResourceQuantityDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(207586), resourceCulture);
            }
        }
        
        /// <summary>
        /// The general measure caption, kept apart from the consumption-specific one by a different
        /// index.
        /// </summary>
        internal static string Fenvolin_LangId_MeasureName {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(207688), resourceCulture);
            }
        }
        
        /// <summary>
        /// Its index differs from every other notation getter, so each notation caption is a
        /// separate resource.
        /// </summary>
        internal static string Fenvolin_LangId_MeasureNotation {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(207742), resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns only the caption text; no numeric value is involved in this getter.
        /// </summary>
        internal static string Fenvolin_LangId_MinimumValue {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(207804), resourceCulture);
            }
        }
        
        /// <summary>
        /// The third batch-comment resource, fetched under its own index with the shared culture.
        /// </summary>
        internal static string Fenvolin_LangId_NomenclatureBatchComment {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(207860), resourceCulture);
            }
        }
        
        /// <summary>
        /// The general nomenclature name caption, separate from the consumption-specific one.
        /// </summary>
        internal static string Fenvolin_LangId_NomenclatureName {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(207940), resourceCulture);
            }
        }
        
        /// <summary>
        /// A separate resource from NomenclatureNotation's consumption counterpart and from
        /// Notation.
        /// </summary>
        internal static string Fenvolin_LangId_NomenclatureNotation {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208004), resourceCulture);
            }
        }
        
        /// <summary>
        /// The plain notation caption; adding another notation caption means adding a new getter
        /// with a new index.
        /// </summary>
        internal static string Fenvolin_LangId_Notation {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208076), resourceCulture);
            }
        }
        
        /// <summary>
        /// Resolved through the same uncached two-step lookup as FolderID and ParentID.
        /// </summary>
        internal static string Fenvolin_LangId_OwnerID {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208124), resourceCulture);
            }
        }
        
        /// <summary>
        /// A plural caption with its own index, separate from every other member.
        /// </summary>
        internal static string Fenvolin_LangId_Pages {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208170), resourceCulture);
            }
        }
        
        /// <summary>
        /// A separate resource from OwnerID and FolderID, though all three follow one pattern.
        /// </summary>
        internal static string Fenvolin_LangId_ParentID {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208212), resourceCulture);
            }
        }
        
        /// <summary>
        /// ProgramFile and ProgramFiles have distinct indices, so the singular and plural forms are
        /// separate.
        /// </summary>
        internal static string Fenvolin_LangId_ProgramFile {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208260), resourceCulture);
            }
        }
        
        /// <summary>
        /// The name is used as written; only its index ties it to a resource.
        /// </summary>
        internal static string Fenvolin_LangId_ProgramFileIFolder {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208314), resourceCulture);
            }
        }
        
        /// <summary>
        /// The plural program-file caption, looked up freshly on every read.
        /// </summary>
        internal static string Fenvolin_LangId_ProgramFiles {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208382), resourceCulture);
            }
        }
        
        /// <summary>
        /// Distinct from SortOrder; both can exist in resources with different wording.
        /// </summary>
        internal static string Fenvolin_LangId_PropertyRole_SortOrder {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208438), resourceCulture);
            }
        }
        
        /// <summary>
        /// The general quantity caption, distinct from the consumption and recipient quantity
        /// captions.
        /// </summary>
        internal static string Fenvolin_LangId_Quantity {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208514), resourceCulture);
            }
        }
        
        /// <summary>
        /// General recipient measure notation, kept apart from the consumption-specific one.
        /// </summary>
        internal static string Fenvolin_LangId_RecipientMeasureNotation {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208562), resourceCulture);
            }
        }
        
        /// <summary>
        /// The recipient-side quantity caption, separate from Quantity under its own index.
        /// </summary>
        internal static string Fenvolin_LangId_RecipientQuantity {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208642), resourceCulture);
            }
        }
        
        /// <summary>
        /// A caption key like the others; this getter runs no query and reads only the resource
        /// text.
        /// </summary>
        internal static string Fenvolin_LangId_ReportTemplateQueries {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208708), resourceCulture);
            }
        }
        
        /// <summary>
        /// One of three index-related captions, each fetched separately.
        /// </summary>
        internal static string Fenvolin_LangId_SelectedIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208782), resourceCulture);
            }
        }
        
        /// <summary>
        /// The general serial-number caption, separate from the consumption-specific one.
        /// </summary>
        internal static string Fenvolin_LangId_SerialNumber {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208840), resourceCulture);
            }
        }
        
        /// <summary>
        /// Distinct from MaterialConsumptionSerialNumberComment; the two never share a resource
        /// entry.
        /// </summary>
        internal static string Fenvolin_LangId_SerialNumberComment {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208896), resourceCulture);
            }
        }
        
        /// <summary>
        /// A short caption resolved like the rest, with no size value computed here.
        /// </summary>
        internal static string Fenvolin_LangId_Size {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(208966), resourceCulture);
            }
        }
        
        /// <summary>
        /// The plain sort-order caption, separate from PropertyRole_SortOrder.
        /// </summary>
        internal static string Fenvolin_LangId_SortOrder {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(209006), resourceCulture);
            }
        }
        
        /// <summary>
        /// The third index-related caption, looked up with the same culture at the moment of the
        /// call.
        /// </summary>
        internal static string Fenvolin_LangId_StateIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(209056), resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate from TheLicenseIsInvalid_WithCode; callers pick one of the two texts, and this
        /// getter does not choose.
        /// </summary>
        internal static string Fenvolin_LangId_TheLicenseIsInvalid {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(209108), resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the raw resource text; this getter adds no code value, so any substitution is up
        /// to the caller.
        /// </summary>
        internal static string Fenvolin_LangId_TheLicenseIsInvalid_WithCode {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(209178), resourceCulture);
            }
        }
        
        /// <summary>
        /// Its index, 492, is far below its neighbours, so the index order cannot be read from the
        /// property order.
        /// </summary>
        internal static string Fenvolin_LangId_UnknownProcessorArchitecture {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(492), resourceCulture);
            }
        }
        
        /// <summary>
        /// A caption only; this getter reads no parameter values.
        /// </summary>
        internal static string Fenvolin_LangId_UseParameters {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(209266), resourceCulture);
            }
        }
        
        /// <summary>
        /// A longer property name makes no difference to the lookup, which uses only its index.
        /// </summary>
        internal static string Fenvolin_LangId_Fenvolin_ObjectDependencies_DependencyTypeDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(209324), resourceCulture);
            }
        }
        
        /// <summary>
        /// Lacks the LangId part its neighbours have, yet it uses the same lookup; its index,
        /// 93774, also falls outside the ascending run.
        /// </summary>
        internal static string Fenvolin_Level {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(93774), resourceCulture);
            }
        }
        
        /// <summary>
        /// The first of the License_ messages, which follow the same getter pattern and resolve
        /// independently.
        /// </summary>
        internal static string Fenvolin_License_CannotUseTrialLicenseInsteadOfTrial {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(209458), resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns message text only; it does not count or check connections.
        /// </summary>
        internal static string Fenvolin_License_ConnectionExceed {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(209562), resourceCulture);
            }
        }
        
        /// <summary>
        /// A message text fetched from resources; this getter does not inspect any license.
        /// </summary>
        internal static string Fenvolin_License_Corrupted {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(209628), resourceCulture);
            }
        }
        
        /// <summary>
        /// Its index, 68942, breaks the ascending order of the license group, so it cannot be used
        /// to infer the indices of other entries.
        /// </summary>
        internal static string Fenvolin_License_CurrentUserConnections {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(68942), resourceCulture);
            }
        }
        
        /// <summary>
        /// Distinct from the other license messages, so each failure can be worded on its own.
        /// </summary>
        internal static string Fenvolin_License_IncompatibleLicenseType {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(209680), resourceCulture);
            }
        }
        
        /// <summary>
        /// A message resource only; this getter does not verify any signature.
        /// </summary>
        internal static string Fenvolin_License_InvalidSignature {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(209760), resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the stored text for the current resourceCulture, with no debugger check here.
        /// </summary>
        internal static string Fenvolin_License_LicenseDoesNotAllowDebugging {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(209826), resourceCulture);
            }
        }
        
        /// <summary>
        /// Another license message with its own index, fetched through the same uncached lookup.
        /// </summary>
        internal static string Fenvolin_License_LocalLicenseIsNotSupportedInVirtualMachine {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(209916), resourceCulture);
            }
        }
        
        /// <summary>
        /// A short license caption resolved like the rest, using resourceCulture at call time.
        /// </summary>
        internal static string Fenvolin_License_Online {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(210034), resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns message text only; no date comparison happens in this getter.
        /// </summary>
        internal static string Fenvolin_License_PeriodExpired {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(210080), resourceCulture);
            }
        }
        
        /// <summary>
        /// The last license message; each read calls Decoder.Get and GetString again, with the same
        /// null result on a missing key as every getter above.
        /// </summary>
        internal static string Fenvolin_License_ProtectionFilesCorrupted {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::Zenvidex.Fenvolin.Data.StringTable.Decoder.Get(210140), resourceCulture);
            }
        }
    }
}
