#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Data.Lang {
    using System.Runtime.CompilerServices;
    
    
    internal partial class DataStrings {

        internal static string Vogbit_Files_File {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(194722), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FileAttributesDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(194760), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FileDataDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(194840), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FileDateDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(194908), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FileID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(194976), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FileIsActive {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195018), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FileIsActiveDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195072), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FileNameDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195148), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FilePath {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195216), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FilePathDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195262), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_Files {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195330), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FileSize {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195370), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FileSizeDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195416), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FilesLockedByAnotherEmployee {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(116442), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FilesWereNotLocked {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(116376), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FileType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195484), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_FileTypeNameDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195530), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_IDDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195606), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_ImageIndexDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195662), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_LinkedFiles {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195734), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_LinkTypeComment {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195786), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_LockedDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195846), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_Locker {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195910), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_LockerIdentifier {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(195952), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_LockerNameDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196014), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_ObjectIdentifierDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196086), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_Storage {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196170), resourceCulture);
            }
        }
        
        internal static string Vogbit_Files_StorageDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196214), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_ApplyFilterOnFormOpenDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196280), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_ApplyOnOpen {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196378), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_CannotAssignFilterExpressionAssignedValueIsNotAValidBizObjectListFilter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(104290), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_Employee {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196434), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_EmployeeIdentifierDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196484), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_Filter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196576), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_FilterCommentDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196622), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_FilterIdentifierDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196704), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_FilterNotationDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196792), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_Filters {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196876), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_FilterXMLDataDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(196924), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_Form {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197006), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_FormDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197048), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_FormIdentifierDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197112), resourceCulture);
            }
        }
        
        internal static string Vogbit_Filters_XMLData {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197196), resourceCulture);
            }
        }
        
        internal static string Vogbit_FinishedSteps_FinishedStep {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197244), resourceCulture);
            }
        }
        
        internal static string Vogbit_FolderBase_FolderDescription {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(94108), resourceCulture);
            }
        }
        
        internal static string Vogbit_FolderBase_Folders {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197314), resourceCulture);
            }
        }
        
        internal static string Vogbit_FormMapings_DetailFormIdentifier {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197368), resourceCulture);
            }
        }
        
        internal static string Vogbit_FormMapings_DetailParamName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197450), resourceCulture);
            }
        }
        
        internal static string Vogbit_FormMapings_FormFieldsMaping {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197522), resourceCulture);
            }
        }
        
        internal static string Vogbit_FormMapings_FormFiledsMapings {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197596), resourceCulture);
            }
        }
        
        internal static string Vogbit_FormMapings_MasterParamName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197672), resourceCulture);
            }
        }
        
        internal static string Vogbit_FormMapings_PropertyRole {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197744), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_DataForm_QueryHasNoParametersAndCannotBeAttached {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197810), resourceCulture);
            }
        }
        
        internal static string Vogbit_ForXmlClause_AnAttemptWasMadeToAccessAPropertyOfForXmlClauseThatIsInvalidInCurrentMode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(14442), resourceCulture);
            }
        }
        
        internal static string Vogbit_ForXmlClause_ASingleQuoteCharacterIsNotAllowedInAnyStringPropertyOfForXmlClause {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(13458), resourceCulture);
            }
        }
        
        internal static string Vogbit_ForXmlClause_ForXmlColumnReturnTypeNotSupported {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(15110), resourceCulture);
            }
        }
        
        internal static string Vogbit_ForXmlClause_ForXmlInlineSchemaNotSupported {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(14930), resourceCulture);
            }
        }
        
        internal static string Vogbit_ForXmlClause_ForXmlModeIsNotSupported {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(14686), resourceCulture);
            }
        }
        
        internal static string Vogbit_ForXmlClause_SettingRootNamePropertyIsNotAllowedWhenInlineSchemaPropertyEqualsForXmlInlineSchemaXdrBecauseFORXMLDirectiveXMLDATAIsNotAllowedWithROOTDirectiveOrRowTagNameSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(13888), resourceCulture);
            }
        }
        
        internal static string Vogbit_ForXmlClause_UnableToSetTargetNameSpaceUriPropertyBecauseThisPropertyIsInvalidForTheCurrentValueOfInlineSchemaProperty {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(13634), resourceCulture);
            }
        }
        
        internal static string Vogbit_ForXmlClause_XsdInlineSchemaGenerationIsNotSupportedForEXPLICITModeOfFORXMLClause {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(14262), resourceCulture);
            }
        }
        
        internal static string Vogbit_FullPath {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197936), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_ADataSourceSubqueryCannotBeUsedAsAGeneralExpresion {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(197970), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_AggregateFunctionIsNotSupported {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(198124), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_AllConditionsMustBeNonempty {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(198240), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_ArgsMustHaveAtLeast1Element {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(198348), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_ArrayOfConditionsMustContainOneOrMoreElements {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(198456), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_ArrayOfResultsMustBeOfEqualLengthWithTheArrayOfConditionsOrOneElementLonger {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(198600), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_ArrayOfResultsMustBeOfEqualLengthWithTheArrayOfWhenExpressionsOrOneElementLonger {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(198804), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_ArrayOfWhenExpressionsMustContainOneOrMoreElements {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(199018), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_ASourceSubqueryCannotBeConvertedToAGeneralGeneralExpression {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(199172), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_CannotCastTypeToGeneralExpression {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(199344), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_CannotCreateArithmeticOperationWithAsterisk {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(199464), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_CannotDeterminePrecedenceForTheType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(10750), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_ConvertingToDateTimeIsNotImplemented {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(199604), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_CountAggregateFunctionIsOnlyAllowedForAsteriskField {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(199730), resourceCulture);
            }
        }
        
        internal static string Vogbit_GeneralExpression_ExpressionTypeIsNotSupportedInCastNode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(Obfuscation.StringDecoder.Decode(199886), resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
