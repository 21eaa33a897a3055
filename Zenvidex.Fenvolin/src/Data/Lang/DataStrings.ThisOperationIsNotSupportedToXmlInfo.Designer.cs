namespace Zenvidex.Fenvolin.Data.Lang {
    using System;
    
    
    internal partial class DataStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to This operation is not supported since this collection is readonly..
        /// </summary>
        internal static string Fenvolin_ThisOperationIsNotSupportedCollectionIsReadonly {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(6884), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blank comment.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_BlankComment {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(274354), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment for transition blank.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_BlankCommentDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(274430), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blank data.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_BlankData {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(274528), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serialized data of transition blank.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_BlankDataDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(274598), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blank identifier.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_BlankIdentifier {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(274690), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifier of the transition blank.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_BlankIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(274772), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blank name.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_BlankName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(274876), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of the transition blank.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_BlankNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(274946), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blank UID.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_BlankUID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(275038), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UID of the transition blank.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_BlankUIDDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(275106), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blank identifier.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_DocumentSetBlankIdentifier {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(275196), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifier of blank.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_DocumentSetBlankIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(275300), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blank identifier.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_IdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(275426), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort order of blank.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_SortOrderDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(275520), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transition blank.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_TransitionBlank {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(275612), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transition blanks.
        /// </summary>
        internal static string Fenvolin_TransitionBlanks_TransitionBlanks {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(275694), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Form.
        /// </summary>
        internal static string Fenvolin_UIForms_Form {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(275778), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        internal static string Fenvolin_UIForms_FormComment {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(275820), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifier.
        /// </summary>
        internal static string Fenvolin_UIForms_FormIdentifier {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(275876), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notation.
        /// </summary>
        internal static string Fenvolin_UIForms_FormNotation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(275938), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forms.
        /// </summary>
        internal static string Fenvolin_UIForms_Forms {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(275996), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not add an OrderBy-list item to the union because it contains no queries..
        /// </summary>
        internal static string Fenvolin_Union_CannotAddAnOrderByListItemToTheUnionBecauseItContainsNoQueries {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(30362), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot add a query to union: query is already a part of a union..
        /// </summary>
        internal static string Fenvolin_Union_CannotAddQueryToUnionQueryIsAlreadyAPartOfAUnion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(30862), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot add the query to the union: column type mismatch. Queries of a union must have all columns of pair-to-pair the same types..
        /// </summary>
        internal static string Fenvolin_Union_CannotAddTheQueryToTheUnionColumnTypeMismatch {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(30004), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not add union to the specified union: the union is the ancestor of this union..
        /// </summary>
        internal static string Fenvolin_Union_CannotAddUnionSpecifiedUnionIsAncestorOfThisUnion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(31082), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot change the column collection of this query because it is contained in a union and there are other queries in this union..
        /// </summary>
        internal static string Fenvolin_Union_CannotChangeTheColumnCollectionOfThisQueryBecauseItIsContainedInAUnionAndThereAreOtherQueriesInThisUnion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(30124), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some of inserted queries have invalid number of columns. All queries in a union must have the same number of columns..
        /// </summary>
        internal static string Fenvolin_Union_SomeOfInsertedQueriesHaveInvalidNumberOfColumnsAllQueriesInAUnionMustHaveTheSameNumberOfColumns {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(31210), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The order-by item can not be an arbitrary expression and must be a query-column index..
        /// </summary>
        internal static string Fenvolin_Union_TheOrderByItemCannotBeAnArbitraryExpression {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(30696), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The order-by item is invalid: its query-column index property is out of range..
        /// </summary>
        internal static string Fenvolin_Union_TheOrderByItemIsInvalidItsQueryColumnIndexPropertyIsOutOfRange {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(30516), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Union is already a part of another union..
        /// </summary>
        internal static string Fenvolin_Union_UnionIsAlreadyPartOfAnotherUnion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(30988), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Union type is not supported..
        /// </summary>
        internal static string Fenvolin_UnionInfo_UnionTypeIsNotSupported {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(18586), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not change the source union because its columns are used in the owner query..
        /// </summary>
        internal static string Fenvolin_UnionSource_CannotChangeTheSourceUnionBecauseItsColumnsAreUsedInTheOwnerQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(31632), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not remove column of the source because it is referenced in the owner query..
        /// </summary>
        internal static string Fenvolin_UnionSource_CannotRemoveColumnOfTheSourceBecauseItIsReferencedInTheOwnerQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(31460), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown database.
        /// </summary>
        internal static string Fenvolin_UnknownDatabase {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(69468), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown data type of property type.
        /// </summary>
        internal static string Fenvolin_UnknownDataTypeOfPropertyType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(128802), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown host.
        /// </summary>
        internal static string Fenvolin_UnknownHost {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(69516), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown item name.
        /// </summary>
        internal static string Fenvolin_UnknownItemName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(6048), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown SQL server instance.
        /// </summary>
        internal static string Fenvolin_UnknownSqlServerInstance {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(69556), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unspecified field name of property.
        /// </summary>
        internal static string Fenvolin_UnspecifiedFieldNameOfProperty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(138882), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check call.
        /// </summary>
        internal static string Fenvolin_Viewers_CheckCall {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276040), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call of the Check methot, which must be used to create an instance of the viewer..
        /// </summary>
        internal static string Fenvolin_Viewers_CheckCallDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276092), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Class ID.
        /// </summary>
        internal static string Fenvolin_Viewers_ClassId {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276166), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Class ID of the viewer..
        /// </summary>
        internal static string Fenvolin_Viewers_ClassIdDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276214), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close call.
        /// </summary>
        internal static string Fenvolin_Viewers_CloseCall {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276284), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call of the Close method, which must be used to gracefully close an instance of the viewer..
        /// </summary>
        internal static string Fenvolin_Viewers_CloseCallDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276336), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open call.
        /// </summary>
        internal static string Fenvolin_Viewers_OpenCall {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276410), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call of the Open method, which must be used to display a viewer..
        /// </summary>
        internal static string Fenvolin_Viewers_OpenCallDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276460), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ProgId.
        /// </summary>
        internal static string Fenvolin_Viewers_ProgId {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276532), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ProgId of the viewer..
        /// </summary>
        internal static string Fenvolin_Viewers_ProgIdDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276578), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use properties.
        /// </summary>
        internal static string Fenvolin_Viewers_UseProperties {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276646), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies properties execution necessity..
        /// </summary>
        internal static string Fenvolin_Viewers_UsePropertiesDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276706), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Viewer.
        /// </summary>
        internal static string Fenvolin_Viewers_Viewer {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276788), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Viewers.
        /// </summary>
        internal static string Fenvolin_Viewers_Viewers {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276834), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of status..
        /// </summary>
        internal static string Fenvolin_FenvolinStrings_StatusUniqueIdentifier {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276882), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string Fenvolin_Warning {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(276972), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date signed.
        /// </summary>
        internal static string Fenvolin_Workflow_DateSigned {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(277004), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signature.
        /// </summary>
        internal static string Fenvolin_Workflow_Signature {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(277060), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signatures.
        /// </summary>
        internal static string Fenvolin_Workflow_Signatures {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(277114), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signed.
        /// </summary>
        internal static string Fenvolin_Workflow_Signed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(277170), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment for workflow state.
        /// </summary>
        internal static string Fenvolin_WorkflowStates_CommentDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(277218), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        internal static string Fenvolin_WorkflowStates_DocflowState {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(277302), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to States.
        /// </summary>
        internal static string Fenvolin_WorkflowStates_DocflowStates {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(277374), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort order of state.
        /// </summary>
        internal static string Fenvolin_WorkflowStates_StateSortOrderDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(277448), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Array type mismatch..
        /// </summary>
        internal static string Fenvolin_XmlInfo_ArrayTypeMismatch {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(125626), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CurrentElement is not initialized..
        /// </summary>
        internal static string Fenvolin_XmlInfo_CurrentElementNotInitialized {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(124572), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deserialisation failed: unknown {0} cannot be converted to {1}..
        /// </summary>
        internal static string Fenvolin_XmlInfo_DeserialisationFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(125154), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deserialization surrogate is invalid: surrogate does not declare FromXml method..
        /// </summary>
        internal static string Fenvolin_XmlInfo_DeserializationSurrogateIsInvalidDoesNotDeclareFromXml {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(126374), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Element was referenced, but not found..
        /// </summary>
        internal static string Fenvolin_XmlInfo_ElementWasReferencedButNotFound {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(124834), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enum {0} does not have the field {1}..
        /// </summary>
        internal static string Fenvolin_XmlInfo_EnumDoesNotHaveTheField {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(125842), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id attribute not found..
        /// </summary>
        internal static string Fenvolin_XmlInfo_IdAttributeNotFound {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(126076), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid format of the id ({0})..
        /// </summary>
        internal static string Fenvolin_XmlInfo_InvalidFormatOfId {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(126148), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid type of array element..
        /// </summary>
        internal static string Fenvolin_XmlInfo_InvalidTypeOfArrayElement {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(277546), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing static FromXml method..
        /// </summary>
        internal static string Fenvolin_XmlInfo_MissingStaticFromXmlMethod {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(277630), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML element is expected to have exactly one child element..
        /// </summary>
        internal static string Fenvolin_XmlInfo_MoreThanOneChild {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(125088), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name must not be null or empty..
        /// </summary>
        internal static string Fenvolin_XmlInfo_NameMustNotBeNullOrEmpty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(125922), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Class {0} does not have a static FromXml method nor a constructor that receives an XmlElement..
        /// </summary>
        internal static string Fenvolin_XmlInfo_NoXmlConstructorAndStaticMethod {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringProtection.StringDecoder.Decode(125248), resourceCulture);
            }
        }
    }
}
