#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Data {

    public partial class LangId
    {
        /// <summary>
        /// ComVisible(false) hides the group from COM type export; groups further down carry no
        /// such attribute and follow the assembly's setting.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class SelectQueryUnion
        {
            /// <summary>
            /// Constant names are shortened forms, while the string value is the key actually
            /// looked up; as const values they are copied into calling assemblies at compile time,
            /// so a changed key needs those assemblies rebuilt as well.
            /// </summary>
            public const string TheSpecifiedUnionBelongsToAnotherSelectQueryUnion = @"Vogbit_SelectQueryUnion_CannotAddTheSpecifiedUnionToThisUnionTheSpecifiedUnionBelongsToAnotherSelectQueryUnion";
            public const string SpecifiedQueryBelongsToAnotherSelectQueryUnion = @"Vogbit_SelectQueryUnion_CannotAddTheQueryToTheUnionTheSpecifiedQueryBelongsToAnotherSelectQueryUnion";
            public const string CannotRemoveThisCTEItIsReferencedSomewhereInItsOwnerQuery = @"Vogbit_SelectQueryUnion_CannotRemoveThisCTEItIsReferencedSomewhereInItsOwnerQuery";
            public const string CannotRemoveThisCTEItIsReferencedByAnotherCTEInTheCollection = @"Vogbit_SelectQueryUnion_CannotRemoveThisCTEItIsReferencedByAnotherCTEInTheCollection";
            public const string CTEReferencesCTEThatWouldBeLocatedAfterItInTheQuerysCTECollection = @"Vogbit_SelectQueryUnion_CannotInsertThisCTEItReferencesACTEThatWouldBeLocatedAfterItInTheQuerysCTECollection";
            public const string CTEReferencesCTEThatIsNotContainedInTheQuerysCTECollection = @"Vogbit_SelectQueryUnion_TheCTEIsInvalidItReferencesACTEThatIsNotContainedInTheQuerysCTECollection";
        }

        /// <summary>
        /// Messages for operations that would break a temporary table still referenced by the main
        /// query or by another temporary table.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TempTable
        {
            public const string CannotRemoveColumnOfTemporaryTableBecauseItIsReferencedInTheMainQuery = @"Vogbit_TempTable_CannotRemoveColumnOfTemporaryTableBecauseItIsReferencedInTheMainQuery";
            public const string SomeColumnsOfTheSpecifiedIndexDoNotBelongToTheTempTable = @"Vogbit_TempTable_SomeColumnsOfTheSpecifiedIndexDoNotBelongToTheTempTable";
            public const string TheTempTableIsUsedInAnotherTemporaryTableOrInTheMainQuery = @"Vogbit_TempTable_CannotPerformTheRequestedOperationTheTemporaryTableIsUsedInAnotherTemporaryTableOrInTheMainQuery";
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class QueryColumnCollection
        {
            public const string InvalidCharactersWereDetectedInTheAlias = @"Vogbit_QueryColumnCollection_InvalidCharactersWereDetectedInTheAlias";
            /// <summary>
            /// Lowercase names such as exprIsNull repeat the key's own suffix and must be
            /// referenced exactly as written.
            /// </summary>
            public const string exprIsNull = @"Vogbit_QueryColumnCollection_exprIsNull";
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class ExpressionQuery
        {
            public const string CannotAddExpressionSomeColumnsDoNotBelongToAnySource = @"Vogbit_ExpressionQuery_CannotAddExpressionSomeColumnsDoNotBelongToAnySource";
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class TempTableSource
        {
            public const string tempTableIsNull = @"Vogbit_TempTableSource_tempTableIsNull";
        }

        /// <summary>
        /// Index creation keys: one for an empty columns array, one for a null or empty name.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TempTableIndex
        {
            public const string ErrorCreatingIndexTheColumnsArrayMustContainAtLeastOneColumn = @"Vogbit_TempTableIndex_ErrorCreatingIndexTheColumnsArrayMustContainAtLeastOneColumn";
            public const string nameIsNullOrEmpty = @"Vogbit_TempTableIndex_nameIsNullOrEmpty";
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class Converter
        {
            /// <summary>
            /// Keys for conversion errors and for day-count wording; the four day keys cover one,
            /// ending in one, two to four and many, and which one fits a number is decided by the
            /// caller.
            /// </summary>
            public const string InvalidDateTimeValue = @"Vogbit_Converter_InvalidDateTimeValue";
            public const string CannotConvertPropertyTypeToSQLType = @"Vogbit_Converter_CannotConvertPropertyTypeToSQLType";
            public const string OneDay = @"Vogbit_Converter_OneDay";
            public const string EndsOneDay = @"Vogbit_Converter_EndsOneDay";
            public const string From2To4Days = @"Vogbit_Converter_From2To4Days";
            public const string ManyDays = @"Vogbit_Converter_ManyDays";
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class QueryColumn
        {
            public const string expressionIsNull = @"Vogbit_QueryColumn_expressionIsNull";
        }

        /// <summary>
        /// Messages about subqueries used as expressions: a subquery union must have a column and
        /// the subquery must be a single item in a union.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Expression
        {
            public const string subQueryUnionMustHaveAColumn = @"Vogbit_Expression_subQueryUnionMustHaveAColumn";
            public const string CannotCastAnOfjectOfTypeToExpression = @"Vogbit_Expression_CannotCastAnOfjectOfTypeToExpression";
            public const string AggregateExpressionsAreNotAllowedInThisFunction = @"Vogbit_Expression_AggregateExpressionsAreNotAllowedInThisFunction";
            public const string subQueryMustBeASingleItemInAnExpressionQueryUnion = @"Vogbit_Expression_subQueryMustBeASingleItemInAnExpressionQueryUnion";
            public const string subQueryIsNotInAUnion = @"Vogbit_Expression_subQueryIsNotInAUnion";
        }

        public class SourceBase
        {
            public const string WrappedItemIsNotContainedInTheWrappedCollection = @"Vogbit_SourceBase_CannotAddThisItemIntoTheCollectionItsWrappedItemIsNotContainedInTheWrappedCollection";
            public const string InnerCollectionHasBeenAlreadyInitialized = @"Vogbit_SourceBase_InnerCollectionHasBeenAlreadyInitialized";
            public const string InnerCollectionHasNotBeenInitialized = @"Vogbit_SourceBase_InnerCollectionHasNotBeenInitialized";
        }

        /// <summary>
        /// Caption-style keys for form labels, singular and plural, rather than error messages.
        /// </summary>
        public class UIForms
        {
            public const string FormComment = @"Vogbit_UIForms_FormComment";
            public const string FormNotation = @"Vogbit_UIForms_FormNotation";
            public const string FormIdentifier = @"Vogbit_UIForms_FormIdentifier";
            public const string Form = @"Vogbit_UIForms_Form";
            public const string Forms = @"Vogbit_UIForms_Forms";
        }

        public class LookupFieldProperty
        {
            /// <summary>
            /// Nested inside LangId, this group does not clash with the LookupFieldProperty type
            /// that EmployeeReport uses for ReportID; code reaches it as
            /// LangId.LookupFieldProperty.
            /// </summary>
            public const string IncorrectLookupID = @"Vogbit_LookupFieldProperty_IncorrectLookupID";
        }

        /// <summary>
        /// Keys here do not share one prefix: two carry a LicenseCryptBase segment and the rest a
        /// License segment, and only the string value matters to the lookup, so renaming the group
        /// or a constant leaves the keys unchanged.
        /// </summary>
        public class License
        {
            public const string LicenseFileIsCorrupted = @"Vogbit_LicenseCryptBase_LicenseFileIsCorrupted";
            public const string LicensePeriodExpired = @"Vogbit_License_PeriodExpired";
            public const string LicenseConnectionExceed = @"Vogbit_License_ConnectionExceed";
            public const string InvalidLicenseSignature = @"Vogbit_License_InvalidSignature";
            public const string LicenseCorrupted = @"Vogbit_License_Corrupted";
            public const string DatabaseIsNotLicensed = @"Vogbit_LicenseCryptBase_DatabaseIsNotLicensed";
            public const string CannotUseTrialLicenseInsteadOfTrial = @"Vogbit_License_CannotUseTrialLicenseInsteadOfTrial";
            public const string LicenseDoesNotAllowDebugging = @"Vogbit_License_LicenseDoesNotAllowDebugging";
            public const string UnknownLicenseType = @"Vogbit_License_UnknownLicenseType";
            public const string IncompatibleLicenseType = @"Vogbit_License_IncompatibleLicenseType";
            public const string ProtectionFilesCorrupted = @"Vogbit_License_ProtectionFilesCorrupted";
            public const string LocalLicenseIsNotSupportedInVirtualMachine = @"Vogbit_License_LocalLicenseIsNotSupportedInVirtualMachine";
            public const string Standard = @"Vogbit_License_Standard";
            public const string Online = @"Vogbit_License_Online";
            public const string CurrentUserConnections = @"Vogbit_License_CurrentUserConnections";
            public const string UserAtHostAndAppName = @"Vogbit_License_UserAtHostAndAppName";
        }

        public class Feature
        {
            public const string Never = @"Vogbit_Feature_Never";
        }

        public class SourceObjectTypeAttribute
        {
            /// <summary>
            /// Here the constant name itself keeps the Vogbit_ prefix and the key has no group
            /// segment, unlike its neighbours; callers must use the name as written.
            /// </summary>
            public const string Vogbit_InvalidCustomObjectTypeIdentifier = @"Vogbit_InvalidCustomObjectTypeIdentifier";
        }

        /// <summary>
        /// Refusals for editing a system property and for filtering on a property that does not
        /// allow it.
        /// </summary>
        public class PropertyDef
        {
            public const string ThisPropertyIsSystemAndCannotBeEdited = @"Vogbit_PropertyDef_ThisPropertyIsSystemAndCannotBeEdited";
            public const string PropertyDoesNotAllowFiltering = @"Vogbit_PropertyDef_PropertyDoesNotAllowFiltering";
        }

        public class ApplicationLicense
        {
            public const string DatabaseIsNotVogbitDatabase = @"Vogbit_ApplicationLicense_DatabaseIsNotVogbitDatabase";
        }

        public class DataObjectList
        {
            public const string UnknownProperty = @"Vogbit_DataObjectList_UnknownProperty";
        }

        public class LinkedFiles
        {
            public const string LinkTypeComment = @"Vogbit_LinkedFiles_LinkTypeComment";
        }

        /// <summary>
        /// Column and caption keys for detail types and their object types.
        /// </summary>
        public class DetailTypes
        {
            public const string DetailTypeCaption = @"Vogbit_DetailTypes_DetailTypeCaption";
            public const string DetailTypesCaption = @"Vogbit_DetailTypes_DetailTypesCaption";
            public const string DetailTypeID = @"Vogbit_DetailTypes_DetailTypeID";
            public const string ObjectTypeID = @"Vogbit_DetailTypes_ObjectTypeID";
            public const string ObjectTypeName = @"Vogbit_DetailTypes_ObjectTypeName";
        }

        /// <summary>
        /// Validation messages for SQL parameter names, parameter lists and query text.
        /// </summary>
        public class DBConnection
        {
            public const string InvalidCharacterWasEncounteredInParameterName = @"Vogbit_DBConnection_InvalidCharacterWasEncounteredInParameterName";
            public const string TheFirstCharacterAfterInTheParameterNameMustBeALetter = @"Vogbit_DBConnection_TheFirstCharacterAfterInTheParameterNameMustBeALetter";
            public const string ParameterNameMustBeginWithACharacter = @"Vogbit_DBConnection_ParameterNameMustBeginWithACharacter";
            public const string ParameterNameIsTooShort = @"Vogbit_DBConnection_ParameterNameIsTooShort";
            public const string ParameterNameIsNullOrEmpty = @"Vogbit_DBConnection_ParameterNameIsNullOrEmpty";
            public const string TheNumberOfElementsMustBeEven = @"Vogbit_DBConnection_TheNumberOfElementsMustBeEven";
            public const string EmptyStringIsNotAValidSQLQuery = @"Vogbit_DBConnection_EmptyStringIsNotAValidSQLQuery";
        }

        public class Reporting
        {
            /// <summary>
            /// NewFormatCaption is used directly as the Caption attribute argument on
            /// EmployeeReport.NewFormat, which works only because it is a compile-time constant;
            /// InvalidReporterTemplateFormat is a message key.
            /// </summary>
            public const string InvalidReporterTemplateFormat = @"Vogbit_Reporting_InvalidReporterTemplateFormat";
            public const string NewFormatCaption = @"Vogbit_Reporting_NewFormatCaption";
        }
    }
}
