namespace Zenvidex.Fenvolin.Data.Lang {
    internal partial class DataStrings {
        
        internal static string Fenvolin_SelectQueryBase_ErrorAddingCTESourceCTEDoesNotBelongToTheCurrentSelectQueryUnion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(26414), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryBase_InvalidGROUPBYExpressionAComplexExpressionMustBeReferencedByQueryColumn {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(28022), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryBase_InvalidGROUPBYExpressionSourceNotContainedQuerys {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(27876), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryBase_InvalidSubqueryThisExpressionQueryBelongsToADifferentParentQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(28516), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryBase_JoinIsNotValidAnotherJoinContainsASourceOfThisJoin {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(29384), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryBase_OrderByPropertyOfThisSelectQueryIsInvalidBecauseTheQueryWasNotAddedToTheRootUnion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(25664), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryBase_ParameterDoesNotExistInTheMainQuerysParameterCollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(28874), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryBase_SelectQueryDoesNotSupportSorting {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(25876), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryBase_SourceMustReferATemporaryTableThatIsDeclaredBeforeThisTemporaryTable {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(27000), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryBase_TempTableSourceIsInvalidTemporaryTableCannotContainItselfAsASource {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(26818), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryBase_TempTableSourceIsInvalidTheSourceRefersToATemporaryTableThatIsNotContainedInTheMainQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(26592), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryBase_TheJoinIsNotValidSomeSourcesDoNotBelongToQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(29242), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryBase_ThisExpressionQueryAlreadyExistsInItsParentQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(28370), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryUnion_CannotAddTheQueryToTheUnionTheSpecifiedQueryBelongsToAnotherSelectQueryUnion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(20114), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryUnion_CannotAddTheSpecifiedUnionToThisUnionTheSpecifiedUnionBelongsToAnotherSelectQueryUnion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(20318), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryUnion_CannotInsertThisCTEItReferencesACTEThatWouldBeLocatedAfterItInTheQuerysCTECollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(20740), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryUnion_CannotRemoveThisCTEItIsReferencedByAnotherCTEInTheCollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(20960), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryUnion_CannotRemoveThisCTEItIsReferencedSomewhereInItsOwnerQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(21132), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SelectQueryUnion_TheCTEIsInvalidItReferencesACTEThatIsNotContainedInTheQuerysCTECollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(20542), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SerialNumbers_CommentDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(264828), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SerialNumbers_NomenclatureIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(264910), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SerialNumbers_NomenclatureSerialNumber {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(265022), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SerialNumbers_NomenclatureSerialNumberIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(265116), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SerialNumbers_NumberDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(265252), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SerialNumbers_SerialNumbers {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(265332), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SerialNumbers_SortOrderDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(265404), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_ApplicationName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(265490), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_ApplicationNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(265556), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_Duration {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(265644), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_DurationDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(265696), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_Employee {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(265770), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_EmployeeNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(265822), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_HostName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(265904), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_HostNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(265956), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_LogonTime {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266030), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_LogonTimeDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266084), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_LogoutTime {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266160), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_LogoutTimeDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266216), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_ObjectIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266294), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_ServerProcessIDDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266384), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_Session {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266472), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_Sessions {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266522), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_SPID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266574), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_UserName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266618), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Sessions_UserNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266670), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SettingThroughIndexerIsNotSupportedByThisCollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(6996), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SortOrder {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266744), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceBase_CannotAddThisItemIntoTheCollectionItsWrappedItemIsNotContainedInTheWrappedCollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(24110), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceBase_InnerCollectionHasBeenAlreadyInitialized {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(24318), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceBase_InnerCollectionHasNotBeenInitialized {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(24438), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceBase_TheSourceDoesNotHaveAColumnWithThisName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266780), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceCollection_ASourceWithTheAliasAlreadyExistsInTheQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(10430), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceCollection_CannotAddATempTableSourceToTheSourceQueryOfATempTableThatWasRemovedFromTheMasterQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(266898), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceCollection_CannotGenerateAliasForASourceWhichHasUserdefinedAlias {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(25990), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceCollection_CTEDoesntBelongToTheMainQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(267120), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceCollection_ErrorCloningCteSourceCTENamedNotFound {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(267230), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceCollection_InvalidCharactersWereDetectedInTheSourceAlias {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(26272), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceCollection_InvalidTempTableSourceItsTempTableMustBeDeclaredBeforeTheTempTableAssociatedWithThisQuerymustOccurEarlierInTheMasterQuerysTempTableCollection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(267356), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceCollection_InvalidTempTableSourceTheMasterQueryDoesntContainThisTemporaryTable {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(267690), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceCollection_SourceTypeIsInvalidMustBeASubclassOfDataSourceBase {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(267876), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceCollection_StoredProcedureCannotBeAddedQueryAlreadyContainsAParameterWithSuchNameButOfADifferentType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(268028), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceCollection_TheSourceTypeMustBeASubclassOfTableBase {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(10300), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceCollection_TypeNotFound {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(268258), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceQueryUnion_SourceQueryBelongsToAnotherSource {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(21324), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SourceQueryUnion_SpecifiedUnionBelongsToAnotherSource {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(21442), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SQL_Parser_BadFloatFormat {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(69622), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SQL_Parser_BadIdentifierFormat {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(69914), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SQL_Parser_BadParameterFormat {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(69766), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SQL_Parser_IllegalCharacter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(69842), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SQL_Parser_UnterminatedString {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(69690), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SqlQuery_CannotClearTheParameterCollectionBecauseSomeParametersAreUsedInTheQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(11760), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SqlQuery_CannotConvertTheParameterToALiteralTypeNotSupported {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(13198), resourceCulture);
            }
        }
        
        internal static string Fenvolin_SqlQuery_CannotCreateAJoinConditionForTheSource {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Data.Lang.StringProtection.StringDecoder.Decode(12744), resourceCulture);
            }
        }
    }
}
