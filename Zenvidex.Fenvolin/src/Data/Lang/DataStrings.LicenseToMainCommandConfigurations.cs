/*
 * Exposes a set of read-only static string properties, each of which fetches one localized text
 * from the class's shared ResourceManager. Every getter follows the same two steps: it calls
 * jaF3pdf1Vb on j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB with a fixed integer, then passes the result
 * as the resource name to GetString together with resourceCulture. No getter caches its result, so
 * every read repeats the lookup. All getters read the same static ResourceManager and
 * resourceCulture, so a change to resourceCulture alters what every property returns on its next
 * read. The getters never call one another, so they can be read in any order.
 */
namespace Zenvidex.Fenvolin.Data.Lang {
    internal partial class DataStrings {
        
        /// <summary>
        /// Only a getter is declared, so callers can read this property like a constant but cannot
        /// assign it. Each read still runs a fresh lookup, so two reads can differ if
        /// resourceCulture changes between them.
        /// </summary>
        internal static string Fenvolin_License_Standard {
            // NoInlining keeps this getter a separate method call, so the JIT never copies its
            // body into the calling code. Every getter in this class carries the same attribute,
            // so they all behave alike in this respect.
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The resource name comes from jaF3pdf1Vb(210222), not from the property name.
                // Renaming the property therefore leaves its text unchanged, while editing the
                // integer makes the getter read a different entry.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(210222), resourceCulture);
            }
        }

        internal static string Fenvolin_License_UnknownLicenseType {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // GetString returns null when no entry under the computed name exists in the
                // requested culture, its parent cultures or the neutral resources. A missing entry
                // therefore reaches the caller as null, not as an exception.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(210272), resourceCulture);
            }
        }

        internal static string Fenvolin_License_UserAtHostAndAppName {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The text is returned exactly as stored. This getter takes no arguments and
                // formats nothing, so if the entry holds placeholders, the caller must fill them.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(210342), resourceCulture);
            }
        }

        internal static string Fenvolin_LicenseBase_VerificationFailedMoreThatOneSignatureWasFoundForTheDocument {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // When resourceCulture is null, GetString uses the current thread's UI culture.
                // The same getter can then return different languages on threads whose UI cultures
                // differ.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(210416), resourceCulture);
            }
        }

        internal static string Fenvolin_LicenseBase_VerificationFailedNoSignatureWasFoundInTheDocument {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // A missing single entry yields null. If the ResourceManager cannot find any
                // usable resource set at all, not even the neutral one, GetString throws
                // MissingManifestResourceException from inside this getter.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(210578), resourceCulture);
            }
        }

        internal static string Fenvolin_LicenseCryptBase_DatabaseIsNotLicensed {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // GetString walks up the culture chain. With de-AT as the culture, it tries de-AT,
                // then de, then the neutral resources, and returns the first entry found under the
                // name from jaF3pdf1Vb(210720).
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(210720), resourceCulture);
            }
        }

        internal static string Fenvolin_LicenseCryptBase_LicenseFileIsCorrupted {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The getter keeps no value, but ResourceManager caches the resource sets it has
                // loaded. Reads after the first therefore find the already loaded set instead of
                // loading the resources again.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(210814), resourceCulture);
            }
        }

        /// <summary>
        /// The getters from here on differ only in their name and their integer argument. If two
        /// getters passed the same integer, they would return identical text.
        /// </summary>
        internal static string Fenvolin_LinkedComponentCollection {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(210910), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedComponentCollections_LinkedCollections {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This getter does not depend on any other property, so it needs no earlier call
                // to prepare state.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(210978), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedFiles_FileOwnerID {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The member is static, so callers read
                // DataStrings.Fenvolin_LinkedFiles_FileOwnerID without creating an instance.
                // Because it is internal, only code in the same assembly, or in assemblies granted
                // internal access, can reach it.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(211084), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedFiles_FileOwnerIdentifier {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(211148), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedFiles_LinkTypeComment {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The lookup has no try/catch, so any exception from jaF3pdf1Vb or GetString
                // passes straight to whoever read the property.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(211228), resourceCulture);
            }
        }

        /// <summary>
        /// Getters ending in Description sit beside getters without that suffix, but the code links
        /// them only by naming. Each one resolves its own integer to its own entry.
        /// </summary>
        internal static string Fenvolin_LinkedObjects_CommentDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(211300), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_IdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(211382), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_ImageIndex {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // GetString throws InvalidOperationException if the entry under the computed name
                // holds a value that is not a string. The property can only hand back string data.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(211470), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_ImageIndexDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(211536), resourceCulture);
            }
        }

        /// <summary>
        /// resourceCulture is passed explicitly rather than using the GetString overload without a
        /// culture. As a result, the class-wide culture setting governs this text whenever that
        /// setting is not null.
        /// </summary>
        internal static string Fenvolin_LinkedObjects_LinkedObject {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(211624), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_LinkedObjectNameDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(211694), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_LinkedObjectNotationDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The returned string comes straight from GetString. Nothing here trims, checks or
                // replaces it, so an empty entry is returned as an empty string.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(211794), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_LinkedObjects {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(211902), resourceCulture);
            }
        }

        /// <summary>
        /// Worked case: resourceCulture is null and the thread's UI culture is fr-FR. The getter
        /// looks up the name from jaF3pdf1Vb(211974) in fr-FR, then fr, then the neutral resources.
        /// It returns the first match, or null if none matches.
        /// </summary>
        internal static string Fenvolin_LinkedObjects_LinkID {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(211974), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_LinkIdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(212032), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_LinkType {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The getter takes no lock. Concurrent reads each perform their own lookup and
                // share only the static ResourceManager and resourceCulture.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(212128), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_LinkTypeID {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(212190), resourceCulture);
            }
        }

        /// <summary>
        /// When resourceCulture changes at run time, only later reads see the new language. Strings
        /// already handed to callers keep the text they had when they were read.
        /// </summary>
        internal static string Fenvolin_LinkedObjects_LinkTypeIdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(212256), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_LinkTypeNameDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(212360), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_ObjectIdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Every getter runs the same two steps. Adding a getter means choosing the integer
                // whose jaF3pdf1Vb result names the wanted entry, since nothing else ties the
                // property to its text.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(212452), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_ObjectName {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(212552), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_ObjectNotation {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(212618), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_ObjectType {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // GetString does its own matching on the resource name, so this getter does no
                // normalising or case handling.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(212692), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_ObjectTypeIdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(212758), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_ObjectTypeNameDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(212866), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_ParentObjectIdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Reading the property has no side effects on the class: it writes no field and
                // changes neither ResourceManager nor resourceCulture.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(212962), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_SortingOrderDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(213074), resourceCulture);
            }
        }

        /// <summary>
        /// This getter and the Description getter below it pass different integers, so their texts
        /// come from separate entries and can be changed independently.
        /// </summary>
        internal static string Fenvolin_LinkedObjects_TreeLevel {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(213166), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_TreeLevelDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(213230), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkedObjects_TypeID {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // If the neutral resources hold the entry but the selected culture does not,
                // GetString returns the neutral text rather than null. A partly translated culture
                // therefore shows mixed languages.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(213316), resourceCulture);
            }
        }

        /// <summary>
        /// The LinkTypes getters use the same lookup shape as the LinkedObjects getters above. Only
        /// the integer separates, for example, Fenvolin_LinkTypes_CommentDescription from
        /// Fenvolin_LinkedObjects_CommentDescription.
        /// </summary>
        internal static string Fenvolin_LinkTypes_CommentDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(213374), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkTypes_Folder {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Because the name is computed on each read, its cost is paid on every access.
                // Callers that read the property in a loop repeat both the jaF3pdf1Vb call and the
                // GetString lookup each time.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(213448), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkTypes_FolderIdentifier {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(213498), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkTypes_FolderIdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(213568), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkTypes_FolderNameDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(213660), resourceCulture);
            }
        }

        /// <summary>
        /// Nothing here turns the stored text into a bool or any other type, so it comes back as
        /// text whatever the property's name suggests.
        /// </summary>
        internal static string Fenvolin_LinkTypes_IsSystemDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(213740), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkTypes_IsUniqueDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(213816), resourceCulture);
            }
        }

        /// <summary>
        /// Fenvolin_LinkTypes_LinkType and Fenvolin_LinkedObjects_LinkType are separate properties
        /// with separate integers. Which text a caller gets depends on which of the two it reads.
        /// </summary>
        internal static string Fenvolin_LinkTypes_LinkType {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(213892), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkTypes_LinkTypes {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(213946), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkTypes_ObjectType {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(214002), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkTypes_ObjectTypeIdentifier {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Null as the result of jaF3pdf1Vb would reach GetString as a null name, and
                // GetString throws ArgumentNullException for a null name.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(214060), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkTypes_ObjectTypeIdentifierDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(214138), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkTypes_ObjectTypeNameDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(214238), resourceCulture);
            }
        }

        /// <summary>
        /// Short getters such as this one follow exactly the same path as the long-named ones. Name
        /// length has no effect on the lookup.
        /// </summary>
        internal static string Fenvolin_LinkTypes_System {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(214326), resourceCulture);
            }
        }

        internal static string Fenvolin_LinkTypes_Unique {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(214376), resourceCulture);
            }
        }

        /// <summary>
        /// The LogicalExpression getters only supply text. Building, checking or throwing anything
        /// with that text happens wherever they are read.
        /// </summary>
        internal static string Fenvolin_LogicalExpression_ArgumentMustBeSubquery {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(214426), resourceCulture);
            }
        }

        internal static string Fenvolin_LogicalExpression_ArgumentMustHaveLengthGreaterThan0 {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Like every getter here, this one returns the entry as stored. Substituting any
                // values into the text is the caller's step.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(214524), resourceCulture);
            }
        }

        internal static string Fenvolin_LogicalExpression_CannotLoadBizObjectListFilter_VersionConflict {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The integer 7752 lies outside the ascending run used by the neighbouring
                // getters. It is still passed the same way, and its jaF3pdf1Vb result alone
                // decides the entry read.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7752), resourceCulture);
            }
        }

        internal static string Fenvolin_LogicalExpression_ChildNodesAreNotAvailable {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(214646), resourceCulture);
            }
        }

        internal static string Fenvolin_LogicalExpression_ConditionMayNotBeNull {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The argument 7288 is also outside the nearby run. The getter treats it exactly
                // like the others, and its order in the file has no effect on which entry it
                // reads.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7288), resourceCulture);
            }
        }

        internal static string Fenvolin_LogicalExpression_ErrorSavingInvalidExpression {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The argument 7590 follows the same rule: only the resource name it yields
                // through jaF3pdf1Vb matters to GetString.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7590), resourceCulture);
            }
        }

        internal static string Fenvolin_LogicalExpression_FailedToCreateInNode {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(214750), resourceCulture);
            }
        }

        internal static string Fenvolin_LogicalExpression_IncompatibleExpressionTypes {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // If GetString returns null for this entry, the caller receives null. Code that
                // formats or concatenates the result must handle that case itself.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(214844), resourceCulture);
            }
        }

        internal static string Fenvolin_LogicalExpression_IncompatibleExpressionTypesInINClause {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(214952), resourceCulture);
            }
        }

        /// <summary>
        /// The culture passed here is read at the moment of the call. A change to resourceCulture
        /// made by another thread during the read may or may not be seen.
        /// </summary>
        internal static string Fenvolin_LogicalExpression_OperatorIsNotSupported {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215080), resourceCulture);
            }
        }

        internal static string Fenvolin_LogicalExpression_UnsupportedLogicalOperator {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215178), resourceCulture);
            }
        }

        internal static string Fenvolin_LogOnAccessDenied {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The argument 68360 again lies apart from the surrounding run. The lookup path is
                // identical to the other getters.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(68360), resourceCulture);
            }
        }

        internal static string Fenvolin_LogonCanceled {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Two getters with names that differ only in letter case, such as LogOn and Logon,
                // are distinct members with distinct integers. Their texts come from separate
                // entries.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215284), resourceCulture);
            }
        }

        internal static string Fenvolin_LookupFieldProperty_IncorrectLookupID {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The argument 139078 sits outside the local run, and the getter passes it
                // unchanged to jaF3pdf1Vb, as every other getter does with its own integer.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(139078), resourceCulture);
            }
        }

        internal static string Fenvolin_Macro_BeforeCommand {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The Macro and Macros getters only return text and run no macro code. Each
                // behaves like every other getter in this class.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215328), resourceCulture);
            }
        }

        internal static string Fenvolin_Macro_BeforeCommandDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This Description getter reads an entry separate from
                // Fenvolin_Macro_BeforeCommand, so changing one entry's text leaves the other
                // unchanged.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215384), resourceCulture);
            }
        }

        internal static string Fenvolin_Macros_CommentDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215462), resourceCulture);
            }
        }

        internal static string Fenvolin_Macros_MacroMethodName {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The result is the stored text for the current culture. Nothing here matches it
                // against method names or any other data.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215530), resourceCulture);
            }
        }

        internal static string Fenvolin_Macros_MacroMethodNameDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215592), resourceCulture);
            }
        }

        internal static string Fenvolin_Macros_MethodNotFound {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The getter returns the stored text as is. Any values the caller wants to include
                // must be added after the read.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215676), resourceCulture);
            }
        }

        internal static string Fenvolin_Macros_ParamTypeName {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The returned text is localized, so its content can differ between cultures. Code
                // that compares the result with fixed strings will behave differently when
                // resourceCulture changes.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215736), resourceCulture);
            }
        }

        internal static string Fenvolin_Macros_ParamTypeNameDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215794), resourceCulture);
            }
        }

        internal static string Fenvolin_Macros_Shortcut {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // No validation happens on the text, so an entry containing whitespace or control
                // characters is returned unchanged.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215874), resourceCulture);
            }
        }

        internal static string Fenvolin_Macros_ShortcutDescription {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215922), resourceCulture);
            }
        }

        internal static string Fenvolin_MacrosName {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This getter has no group segment in its name, unlike its neighbours, but the
                // code treats it exactly the same way.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(215992), resourceCulture);
            }
        }

        internal static string Fenvolin_MainCommandConfigurations_LargeIcon {
            [System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The last getter follows the same pattern as all the others: jaF3pdf1Vb(216030)
                // supplies the name, and GetString returns the matching text for resourceCulture,
                // or null if no entry matches.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(216030), resourceCulture);
            }
        }
    }
}
