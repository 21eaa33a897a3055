/*
 * Groups fixed key strings into nested classes under LangId, one class per area such as
 * permissions, query building, XML storage or components. Each value mostly follows the pattern
 * Fenvolin_<Area>_<Item>, and the whole string is the key that a lookup matches. The classes share
 * no state and need no call order, because every member is a const string. The C# compiler copies
 * a const value into each assembly that uses it at build time. A changed value therefore reaches
 * other assemblies only after they are rebuilt, and lookups then search for the new string.
 */
namespace Zenvidex.Fenvolin.Data
{
    using DevExpress.DataAccess;
    using Newtonsoft.Json;
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraReports.UI;
    using System.ComponentModel;
    using System.IO.Compression;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Xml.XPath;

    public partial class LangId
    {

        /// <summary>
        /// Holds keys for permission captions and descriptions. ComVisible(false) hides this nested
        /// type from COM clients and exported type libraries, even when the assembly as a whole is
        /// COM-visible. Every nested class below carries the same attribute.
        /// </summary>
        [ComVisible(false)]
        public class Permissions
        {
            // 字段
            public const string ActualObjectPermissionItem = "Fenvolin_Permissions_ActualObjectPermissionItem";
            public const string ActualObjectPermissions = "Fenvolin_Permissions_ActualObjectPermissions";
            public const string BinaryMaskDescription = "Fenvolin_Permissions_BinaryMaskDescription";
            public const string BitNumber = "Fenvolin_Permissions_BitNumber";
            public const string BitNumberDescription = "Fenvolin_Permissions_BitNumberDescription";
            public const string DefaultValue = "Fenvolin_Permissions_DefaultValue";
            public const string DefaultValueDescription = "Fenvolin_Permissions_DefaultValueDescription";
            /// <summary>
            /// The value uses the Principals area prefix, not Permissions. Lookup goes by the whole
            /// string, so the prefix inside the value decides which text is found, not the class
            /// that holds the member. The three other Principals-prefixed members in this class
            /// follow the same rule.
            /// </summary>
            public const string ImageDescription = "Fenvolin_Principals_ImageDescription";
            public const string ImageIndexDescription = "Fenvolin_Principals_ImageIndexDescription";
            public const string InternalName = "Fenvolin_Permissions_InternalName";
            public const string InternalNameDescription = "Fenvolin_Permissions_InternalNameDescription";
            public const string IsSystem = "Fenvolin_Permissions_IsSystem";
            public const string Mask = "Fenvolin_Permissions_Mask";
            public const string Name = "Fenvolin_Permissions_Name";
            public const string NameDescription = "Fenvolin_Permissions_NameDescription";
            /// <summary>
            /// The value sits under the ObjectPermissions area, unlike its Permissions-prefixed
            /// neighbours. Callers reach it as LangId.Permissions.ObjectPermission all the same.
            /// </summary>
            public const string ObjectPermission = "Fenvolin_ObjectPermissions_ObjectPermission";
            /// <summary>
            /// C# does not let a member share the name of its enclosing type, so this member cannot
            /// be called Permissions. Its value still ends in Permissions, and callers use the
            /// member name while the lookup uses the value.
            /// </summary>
            public const string Permission = "Fenvolin_Permissions_Permissions";
            public const string PrincipalIdentifierDescription = "Fenvolin_Principals_PrincipalIdentifierDescription";
            public const string PrincipalNameDescription = "Fenvolin_Principals_PrincipalNameDescription";
            public const string SystemPermissionDescription = "Fenvolin_Permissions_SystemPermissionDescription";

            /// <summary>
            /// The constructor is empty, and NoInlining keeps the JIT from inlining calls to it.
            /// All members are constants read through the type name, for example
            /// LangId.Permissions.Mask, so an instance holds nothing. Every nested class below has
            /// the same constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Permissions()
            {
            }
        }

        /// <summary>
        /// Holds form and filter captions. Most values use the Fenvolin_Filters_ prefix, so they
        /// share an area with the Filters class further down, but no value is repeated between the
        /// two classes.
        /// </summary>
        [ComVisible(false)]
        public class Forms
        {
            // 字段
            public const string ApplyOnOpen = "Fenvolin_Filters_ApplyOnOpen";
            public const string Employee = "Fenvolin_Filters_Employee";
            public const string Filter = "Fenvolin_Filters_Filter";
            public const string Filters = "Fenvolin_Filters_Filters";
            public const string Form = "Fenvolin_Filters_Form";
            /// <summary>
            /// This value and the next one use the ReportTemplates area prefix. The member names
            /// therefore do not show which area their text comes from, and a search for matching
            /// translations has to use the value.
            /// </summary>
            public const string FormIdentifier = "Fenvolin_ReportTemplates_FormIdentifier";
            public const string FormNotation = "Fenvolin_ReportTemplates_FormNotation";
            public const string XMLData = "Fenvolin_Filters_XMLData";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Forms()
            {
            }
        }

        /// <summary>
        /// Holds captions and field descriptions for object dependencies. Contains, ContainedIn,
        /// Using and UsedIn are four separate keys, so each wording has its own translation.
        /// </summary>
        [ComVisible(false)]
        public class ObjectDependencies
        {
            // 字段
            public const string Contains = "Fenvolin_ObjectDependencies_Contains";
            public const string ContainedIn = "Fenvolin_ObjectDependencies_ContainedIn";
            public const string DependencePath = "Fenvolin_ObjectDependencies_DependencePath";
            public const string DependencyType = "Fenvolin_ObjectDependencies_DependencyType";
            /// <summary>
            /// The value repeats Fenvolin_ after a Fenvolin_LangId_ prefix, and the whole string is
            /// matched. Shortening it to look like its neighbours would make the lookup search for
            /// a different key.
            /// </summary>
            public const string DependencyTypeDescription = "Fenvolin_LangId_Fenvolin_ObjectDependencies_DependencyTypeDescription";
            public const string FieldDescription = "Fenvolin_ObjectDependencies_FieldDescription";
            /// <summary>
            /// The member name and the value agree exactly, and the string is distinct from the
            /// FieldDescription key above. The two members therefore fetch different texts.
            /// </summary>
            public const string FieldDescriptionDescriptionDescription = "Fenvolin_ObjectDependencies_FieldDescriptionDescriptionDescription";
            public const string ImageIndexDescription = "Fenvolin_ObjectDependencies_ImageIndexDescription";
            /// <summary>
            /// C# forbids a member named like its enclosing class, so this member cannot be called
            /// ObjectDependencies. The value still ends in ObjectDependencies, which makes the
            /// lookup key differ from the member name.
            /// </summary>
            public const string ObjectDependenciesItems = "Fenvolin_ObjectDependencies_ObjectDependencies";
            public const string ObjectDependency = "Fenvolin_ObjectDependencies_ObjectDependency";
            public const string ObjectIdentifierDescription = "Fenvolin_ObjectDependencies_ObjectIdentifierDescription";
            public const string ObjectNameDescription = "Fenvolin_ObjectDependencies_ObjectNameDescription";
            public const string ObjectNotationDescription = "Fenvolin_ObjectDependencies_ObjectNotationDescription";
            public const string ObjectType = "Fenvolin_ObjectDependencies_ObjectType";
            public const string ObjectTypeIdentifierDescription = "Fenvolin_ObjectDependencies_ObjectTypeIdentifierDescription";
            public const string ObjectTypeNameDescription = "Fenvolin_ObjectDependencies_ObjectTypeNameDescription";
            public const string Using = "Fenvolin_ObjectDependencies_Using";
            public const string UsedIn = "Fenvolin_ObjectDependencies_UsedIn";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ObjectDependencies()
            {
            }
        }

        /// <summary>
        /// Holds error-message keys for expression building. Their names describe the rejected
        /// cases: subqueries used as expressions, aggregates, asterisk fields, unary minus, dates
        /// and text arguments. Only keys live here and no condition is tested.
        /// </summary>
        [ComVisible(false)]
        public class GeneralExpression
        {
            // 字段
            public const string ADataSourceSubqueryCannotBeUsedAsAGeneralExpresion = "Fenvolin_GeneralExpression_ADataSourceSubqueryCannotBeUsedAsAGeneralExpresion";
            public const string AggregateFunctionIsNotSupported = "Fenvolin_GeneralExpression_AggregateFunctionIsNotSupported";
            public const string ArgsMustHaveAtLeast1Element = "Fenvolin_GeneralExpression_ArgsMustHaveAtLeast1Element";
            public const string CannotCreateArithmeticOperationWithAsterisk = "Fenvolin_GeneralExpression_CannotCreateArithmeticOperationWithAsterisk";
            /// <summary>
            /// The value adds an AggregateFunction segment that the member name omits. When
            /// matching a translation for this member, search for the value rather than the name.
            /// </summary>
            public const string CountIsOnlyAllowedForAsteriskField = "Fenvolin_GeneralExpression_CountAggregateFunctionIsOnlyAllowedForAsteriskField";
            public const string IncompatibleArgumentTypes = "Fenvolin_GeneralExpression_IncompatibleArgumentTypes";
            public const string InvalidOperationWithDates = "Fenvolin_GeneralExpression_InvalidOperationWithDates";
            public const string IsSubqueryMustBeTrue = "Fenvolin_GeneralExpression_IsSubqueryMustBeTrue";
            public const string NestedAggregateFunctionsAreNotSupported = "Fenvolin_GeneralExpression_NestedAggregateFunctionsAreNotSupported";
            public const string OnlyAdditionIsSupportedForTextArguments = "Fenvolin_GeneralExpression_OnlyAdditionIsSupportedForTextArguments";
            public const string SubQueryMustHaveAtLeastOneField = "Fenvolin_GeneralExpression_subQueryMustHaveAtLeastOneField";
            /// <summary>
            /// The short member name stands for a long value that spells out the condition in full.
            /// The whole long string is the lookup key.
            /// </summary>
            public const string SubqueryMustHaveFORXMLClause = "Fenvolin_GeneralExpression_SubqueryIsInvalidIfASubqueryHasMoreThanOneFieldItMustHaveAFORXMLClause";
            public const string TooFewArguments = "Fenvolin_GeneralExpression_TooFewArguments";
            public const string UnaryMinusIsAllowedOnly = "Fenvolin_GeneralExpression_UnaryMinusIsAllowedOnly";
            public const string UnaryMinusWithNonNumericArgument = "Fenvolin_GeneralExpression_UnaryMinusWithNonNumericArgument";
            public const string UnknownArithmeticOperator = "Fenvolin_GeneralExpression_UnknownArithmeticOperator";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GeneralExpression()
            {
            }
        }

        /// <summary>
        /// Holds error-message keys for joins between query sources. All values use the
        /// Fenvolin_Join_ prefix and repeat their member names.
        /// </summary>
        [ComVisible(false)]
        public class Join
        {
            // 字段
            public const string ArgsMustBelongToTheSameSelectQuery = "Fenvolin_Join_ArgsMustBelongToTheSameSelectQuery";
            public const string DatasourceNotFoundInSourceCollection = "Fenvolin_Join_DatasourceNotFoundInSourceCollection";
            public const string JoinSourceContainsSourceBeingJoinedTo = "Fenvolin_Join_JoinSourceContainsSourceBeingJoinedTo";
            public const string JoinSourcesMustNotBeTheSameObject = "Fenvolin_Join_JoinSourcesMustNotBeTheSameObject";
            public const string JoinTypeNotSupported = "Fenvolin_Join_JoinTypeNotSupported";
            public const string MustNotContainAnySourceContainedIn = "Fenvolin_Join_MustNotContainAnySourceContainedIn";
            public const string TheArgumentContainsColumnsThatDoNotBelongToNeitherNor = "Fenvolin_Join_TheArgumentContainsColumnsThatDoNotBelongToNeitherNor";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Join()
            {
            }
        }

        /// <summary>
        /// Holds error-message keys for logical conditions and filter expressions, all under the
        /// Fenvolin_LogicalExpression_ prefix.
        /// </summary>
        [ComVisible(false)]
        public class LogicalExpression
        {
            // 字段
            public const string ArgumentMustBeSubquery = "Fenvolin_LogicalExpression_ArgumentMustBeSubquery";
            public const string ArgumentMustHaveLengthGreaterThan0 = "Fenvolin_LogicalExpression_ArgumentMustHaveLengthGreaterThan0";
            /// <summary>
            /// The underscore before VersionConflict is part of both the member name and the value.
            /// This key is separate from QueryBuilder.VersionConflict, so the two members fetch
            /// different texts even though they share a suffix.
            /// </summary>
            public const string CannotLoadBizObjectListFilter_VersionConflict = "Fenvolin_LogicalExpression_CannotLoadBizObjectListFilter_VersionConflict";
            public const string ChildNodesAreNotAvailable = "Fenvolin_LogicalExpression_ChildNodesAreNotAvailable";
            public const string ConditionMayNotBeNull = "Fenvolin_LogicalExpression_ConditionMayNotBeNull";
            public const string ErrorSavingInvalidExpression = "Fenvolin_LogicalExpression_ErrorSavingInvalidExpression";
            public const string FailedToCreateInNode = "Fenvolin_LogicalExpression_FailedToCreateInNode";
            public const string IncompatibleExpressionTypes = "Fenvolin_LogicalExpression_IncompatibleExpressionTypes";
            public const string IncompatibleExpressionTypesInINClause = "Fenvolin_LogicalExpression_IncompatibleExpressionTypesInINClause";
            public const string OperatorIsNotSupported = "Fenvolin_LogicalExpression_OperatorIsNotSupported";
            public const string UnsupportedLogicalOperator = "Fenvolin_LogicalExpression_UnsupportedLogicalOperator";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public LogicalExpression()
            {
            }
        }

        /// <summary>
        /// Holds the two error keys for ordering: one for an unsupported sort order and one for
        /// sorting by an asterisk.
        /// </summary>
        [ComVisible(false)]
        public class OrderByItem
        {
            // 字段
            public const string SortOrderNotSupported = "Fenvolin_OrderByItem_SortOrderNotSupported";
            public const string UnableToSortByAsterisk = "Fenvolin_OrderByItem_UnableToSortByAsterisk";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public OrderByItem()
            {
            }
        }

        /// <summary>
        /// Holds query-building error keys taken from three areas. Most values use the QueryBuilder
        /// prefix, one uses SourceCollection and two use QueryFieldCollection. The area prefix is
        /// visible only in the value.
        /// </summary>
        [ComVisible(false)]
        public class QueryBuilder
        {
            // 字段
            public const string AggregateExpressionsNotAllowedInTop = "Fenvolin_QueryBuilder_AggregateExpressionsNotAllowedInTop";
            /// <summary>
            /// The underscore appears in the member name but not in the value. Callers write the
            /// name with the underscore, and the lookup matches the joined form.
            /// </summary>
            public const string FailedToConvertParameterToLiteral_TheTypeIsNotSupported = "Fenvolin_QueryBuilder_FailedToConvertParameterToLiteralTheTypeIsNotSupported";
            /// <summary>
            /// The value carries the SourceCollection prefix, while the next member, which has
            /// similar wording, uses QueryBuilder. The two members therefore lead to different
            /// texts.
            /// </summary>
            public const string InvalidCharactersWereDetectedInTheSourceAlias = "Fenvolin_SourceCollection_InvalidCharactersWereDetectedInTheSourceAlias";
            public const string InvalidCharactersWereDetectedInTheSourceName = "Fenvolin_QueryBuilder_InvalidCharactersDetectedInTheSourceName";
            /// <summary>
            /// Callers reference this member as InvalidfFields, while its value ends in
            /// InvalidFields. Both spellings have to stay as they are for existing callers and
            /// lookups to keep working.
            /// </summary>
            public const string InvalidfFields = "Fenvolin_QueryBuilder_InvalidFields";
            public const string InvalidSubqueries = "Fenvolin_QueryBuilder_InvalidSubqueries";
            /// <summary>
            /// This member and InvalidQueryProperty use the QueryFieldCollection prefix, even
            /// though they are grouped with the QueryBuilder keys.
            /// </summary>
            public const string QueryFieldAlreadyExists = "Fenvolin_QueryFieldCollection_QueryFieldAlreadyExists";
            public const string QueryFilterIsInvalidAppropriateFieldNotFoundInTheQueryFieldCollection = "Fenvolin_QueryBuilder_QueryFilterIsInvalidAppropriateFieldNotFoundInTheQueryFieldCollection";
            public const string InvalidQueryProperty = "Fenvolin_QueryFieldCollection_InvalidQueryProperty";
            public const string QueryUsedAsDatasource = "Fenvolin_QueryBuilder_QueryUsedAsDatasource";
            public const string SavingSubqueryToXmlNotSupported = "Fenvolin_QueryBuilder_SavingSubqueryToXmlNotSupported";
            public const string SubqueriesNotAllowedInTop = "Fenvolin_QueryBuilder_SubqueriesNotAllowedInTop";
            public const string SubqueryCannotBeAssignedTo = "Fenvolin_QueryBuilder_SubqueryCannotBeAssignedTo";
            public const string SubqueryCannotBeCloned = "Fenvolin_QueryBuilder_SubqueryCannotBeCloned";
            public const string SubqueryCannotBeLoadedFromXml = "Fenvolin_QueryBuilder_SubqueryCannotBeLoadedFromXml";
            public const string UnableToAddConditionToQuery = "Fenvolin_QueryBuilder_UnableToAddConditionToQuery";
            public const string UnableToCreateAJoinConditionForTheSource = "Fenvolin_QueryBuilder_UnableToCreateAJoinConditionForTheSource";
            public const string VersionConflict = "Fenvolin_QueryBuilder_VersionConflict";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QueryBuilder()
            {
            }
        }

        /// <summary>
        /// Holds the two error keys for query sources: one for a field that is not found and one
        /// for a value that is null or empty.
        /// </summary>
        [ComVisible(false)]
        public class QuerySource
        {
            // 字段
            public const string FieldNotFound = "Fenvolin_QuerySource_FieldNotFound";
            public const string ValueMayNotBeNullOrAnEmptyString = "Fenvolin_QuerySource_ValueMayNotBeNullOrAnEmptyString";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuerySource()
            {
            }
        }

        /// <summary>
        /// Holds error-message keys for reading and writing objects as XML. They cover ids, element
        /// references, arrays, enums, types and FromXml methods or constructors.
        /// SerialisationFailed and DeserialisationFailed are separate keys, so reading and writing
        /// failures get different texts.
        /// </summary>
        [ComVisible(false)]
        public class XmlInfo
        {
            // 字段
            public const string ArrayTypeMismatch = "Fenvolin_XmlInfo_ArrayTypeMismatch";
            public const string CurrentElementNotInitialized = "Fenvolin_XmlInfo_CurrentElementNotInitialized";
            public const string DeserialisationFailed = "Fenvolin_XmlInfo_DeserialisationFailed";
            public const string DeserializationSurrogateIsInvalidDoesNotDeclareFromXml = "Fenvolin_XmlInfo_DeserializationSurrogateIsInvalidDoesNotDeclareFromXml";
            public const string ElementWasReferencedButNotFound = "Fenvolin_XmlInfo_ElementWasReferencedButNotFound";
            public const string EnumDoesNotHaveTheField = "Fenvolin_XmlInfo_EnumDoesNotHaveTheField";
            public const string IdAttributeNotFound = "Fenvolin_XmlInfo_IdAttributeNotFound";
            public const string InvalidFormatOfId = "Fenvolin_XmlInfo_InvalidFormatOfId";
            public const string InvalidTypeOfArrayElement = "Fenvolin_XmlInfo_InvalidTypeOfArrayElement";
            public const string MissingStaticFromXmlMethod = "Fenvolin_XmlInfo_MissingStaticFromXmlMethod";
            public const string MoreThanOneChild = "Fenvolin_XmlInfo_MoreThanOneChild";
            public const string NameMustNotBeNullOrEmpty = "Fenvolin_XmlInfo_NameMustNotBeNullOrEmpty";
            public const string NoXmlConstructorAndStaticMethod = "Fenvolin_XmlInfo_NoXmlConstructorAndStaticMethod";
            public const string ObjectAlreadyExistsInXmlInfo = "Fenvolin_XmlInfo_ObjectAlreadyExistsInXmlInfo";
            public const string ObjectNotFound = "Fenvolin_XmlInfo_ObjectNotFound";
            public const string PropertyTypeNotSupported = "Fenvolin_XmlInfo_PropertyTypeNotSupported";
            public const string SerialisationFailed = "Fenvolin_XmlInfo_SerialisationFailed";
            public const string SubelementNotFound = "Fenvolin_XmlInfo_SubelementNotFound";
            public const string SystemTypeNotSupported = "Fenvolin_XmlInfo_SystemTypeNotSupported";
            public const string TypeNotFound = "Fenvolin_XmlInfo_TypeNotFound";
            public const string WrongNumberOfItems = "Fenvolin_XmlInfo_WrongNumberOfItems";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public XmlInfo()
            {
            }
        }

        /// <summary>
        /// Holds a single key, which reports an argument of an invalid type for a field collection.
        /// </summary>
        [ComVisible(false)]
        public class FieldCollection
        {
            // 字段
            public const string InvalidArgumentType = "Fenvolin_FieldCollection_InvalidArgumentType";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FieldCollection()
            {
            }
        }

        /// <summary>
        /// Holds field descriptions for filters under the Fenvolin_Filters_ prefix. This class
        /// holds the description texts, while Forms holds most of the captions in the same area.
        /// </summary>
        [ComVisible(false)]
        public class Filters
        {
            // 字段
            public const string ApplyFilterOnFormOpenDescription = "Fenvolin_Filters_ApplyFilterOnFormOpenDescription";
            public const string EmployeeIdentifierDescription = "Fenvolin_Filters_EmployeeIdentifierDescription";
            public const string FilterCommentDescription = "Fenvolin_Filters_FilterCommentDescription";
            public const string FilterIdentifierDescription = "Fenvolin_Filters_FilterIdentifierDescription";
            public const string FilterNotationDescription = "Fenvolin_Filters_FilterNotationDescription";
            public const string FilterXMLDataDescription = "Fenvolin_Filters_FilterXMLDataDescription";
            public const string FormDescription = "Fenvolin_Filters_FormDescription";
            public const string FormIdentifierDescription = "Fenvolin_Filters_FormIdentifierDescription";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Filters()
            {
            }
        }

        /// <summary>
        /// This class and ClassifiedObjects declare members with the same names.
        /// LangId.MultiClassifiedObjects.NameDescription and
        /// LangId.ClassifiedObjects.NameDescription are still different keys, because the values
        /// carry different prefixes.
        /// </summary>
        [ComVisible(false)]
        public class MultiClassifiedObjects
        {
            // 字段
            public const string NameDescription = "Fenvolin_MultiClassifiedObjects_NameDescription";
            public const string ObjectNotationDescription = "Fenvolin_MultiClassifiedObjects_ObjectNotationDescription";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MultiClassifiedObjects()
            {
            }
        }

        /// <summary>
        /// Holds the same two member names as MultiClassifiedObjects but under the
        /// ClassifiedObjects prefix. A caller must pick the class that matches the object kind
        /// being described.
        /// </summary>
        [ComVisible(false)]
        public class ClassifiedObjects
        {
            // 字段
            public const string NameDescription = "Fenvolin_ClassifiedObjects_NameDescription";
            public const string ObjectNotationDescription = "Fenvolin_ClassifiedObjects_ObjectNotationDescription";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ClassifiedObjects()
            {
            }
        }

        /// <summary>
        /// The class is named MacroDescription, but every value uses the Fenvolin_Macros_ prefix. A
        /// search for translations has to use Macros rather than the class name.
        /// </summary>
        [ComVisible(false)]
        public class MacroDescription
        {
            // 字段
            public const string CommentDescription = "Fenvolin_Macros_CommentDescription";
            public const string MacroMethodNameDescription = "Fenvolin_Macros_MacroMethodNameDescription";
            public const string ParamTypeNameDescription = "Fenvolin_Macros_ParamTypeNameDescription";
            public const string ShortcutDescription = "Fenvolin_Macros_ShortcutDescription";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MacroDescription()
            {
            }
        }

        /// <summary>
        /// Holds material consumption keys, all under Fenvolin_LangId_. Caption and description
        /// keys come in pairs. For example, BatchNumber maps to Fenvolin_LangId_BatchNumber and
        /// BatchNumberDiscription maps to Fenvolin_LangId_MaterialConsumptionBatchNumber. The
        /// Discription members insert a MaterialConsumption segment into their values.
        /// </summary>
        [ComVisible(false)]
        public class ResourceConsumptions
        {
            // 字段
            public const string BatchComment = "Fenvolin_LangId_BatchComment";
            public const string BatchCommentDiscription = "Fenvolin_LangId_MaterialConsumptionBatchComment";
            public const string BatchNumber = "Fenvolin_LangId_BatchNumber";
            public const string BatchNumberDiscription = "Fenvolin_LangId_MaterialConsumptionBatchNumber";
            /// <summary>
            /// C# does not let this member be named ResourceConsumptions after its enclosing class,
            /// hence the Caption prefix. The singular and plural captions map to
            /// MaterialConsumption and MaterialConsumptions.
            /// </summary>
            public const string CaptionResourceConsumption = "Fenvolin_LangId_MaterialConsumption";
            public const string CaptionResourceConsumptions = "Fenvolin_LangId_MaterialConsumptions";
            /// <summary>
            /// Comment has no caption partner. Its value has the MaterialConsumption form that the
            /// description members use.
            /// </summary>
            public const string Comment = "Fenvolin_LangId_MaterialConsumptionComment";
            /// <summary>
            /// The value uses the plural MaterialConsumptions segment, as do QuantityDiscription
            /// and RecipientMeasureIdentifier. Their keys therefore differ from the
            /// singular-segment keys around them.
            /// </summary>
            public const string MeasureIdentifier = "Fenvolin_LangId_MaterialConsumptionsMeasureIdentifier";
            public const string MeasureName = "Fenvolin_LangId_MeasureName";
            public const string MeasureNameDiscription = "Fenvolin_LangId_MaterialConsumptionMeasureName";
            public const string MeasureNotation = "Fenvolin_LangId_MeasureNotation";
            public const string MeasureNotationDiscription = "Fenvolin_LangId_MaterialConsumptionMeasureNotation";
            public const string NomenclatureBatchIdentifier = "Fenvolin_LangId_MaterialConsumptionNomenclatureBatchIdentifier";
            public const string NomenclatureName = "Fenvolin_LangId_NomenclatureName";
            public const string NomenclatureNameDiscription = "Fenvolin_LangId_MaterialConsumptionNomenclatureName";
            public const string NomenclatureNotation = "Fenvolin_LangId_NomenclatureNotation";
            public const string NomenclatureNotationDiscription = "Fenvolin_LangId_MaterialConsumptionNomenclatureNotation";
            public const string QuantityDiscription = "Fenvolin_LangId_MaterialConsumptionsQuantity";
            public const string RecipientMeasureIdentifier = "Fenvolin_LangId_MaterialConsumptionsRecipientMeasureIdentifier";
            public const string RecipientMeasureNotation = "Fenvolin_LangId_RecipientMeasureNotation";
            public const string RecipientMeasureNotationDiscription = "Fenvolin_LangId_MaterialConsumptionRecipientMeasureNotation";
            public const string RecipientQuantity = "Fenvolin_LangId_RecipientQuantity";
            public const string ResourceConsumptionIdentifier = "Fenvolin_LangId_MaterialConsumptionIdentifier";
            public const string SerialNumber = "Fenvolin_LangId_SerialNumber";
            public const string SerialNumberComment = "Fenvolin_LangId_SerialNumberComment";
            public const string SerialNumberCommentDiscription = "Fenvolin_LangId_MaterialConsumptionSerialNumberComment";
            public const string SerialNumberDiscription = "Fenvolin_LangId_MaterialConsumptionSerialNumber";
            public const string SerialNumberIdentifier = "Fenvolin_LangId_MaterialConsumptionSerialNumberIdentifier";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ResourceConsumptions()
            {
            }
        }

        /// <summary>
        /// Holds field descriptions for parameter items. The three keys cover the item value, the
        /// parameter identifier and the item identifier.
        /// </summary>
        [ComVisible(false)]
        public class ParameterItems
        {
            // 字段
            public const string ItemValueDescription = "Fenvolin_ParameterItems_ItemValueDescription";
            public const string ParameterIdentifierDescription = "Fenvolin_ParameterItems_ParameterIdentifierDescription";
            public const string ParameterItemIdentifierDescription = "Fenvolin_ParameterItems_ParameterItemIdentifierDescription";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ParameterItems()
            {
            }
        }

        /// <summary>
        /// Holds batch keys from three prefixes: NomenclatureBatchs, MaterialResources and LangId.
        /// The comment text is split across three distinct keys, CommentDescription,
        /// NomenclatureBatchComment and NomenclatureBatchCommentDescription.
        /// </summary>
        [ComVisible(false)]
        public class NomenclatureBatchs
        {
            // 字段
            public const string CommentDescription = "Fenvolin_NomenclatureBatchs_CommentDescription";
            public const string NomenclatureBatchComment = "Fenvolin_MaterialResources_Comment";
            public const string NomenclatureBatchCommentDescription = "Fenvolin_LangId_NomenclatureBatchComment";
            /// <summary>
            /// The member name and the value both end in Identifiet. A caller or translation entry
            /// written with another spelling will not match.
            /// </summary>
            public const string NomenclatureBatchIdentifiet = "Fenvolin_MaterialResources_NomenclatureBatchIdentifiet";
            public const string NomenclatureIdentifierDescription = "Fenvolin_NomenclatureBatchs_NomenclatureIdentifierDescription";
            public const string Number = "Fenvolin_MaterialResources_Number";
            public const string NumberDescription = "Fenvolin_NomenclatureBatchs_NumberDescription";
            public const string SortOrderDescription = "Fenvolin_NomenclatureBatchs_SortOrderDescription";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public NomenclatureBatchs()
            {
            }
        }

        /// <summary>
        /// Holds component and link keys under the Fenvolin_Components_ prefix. They include
        /// collection, link-type, measure and source fields. Most description members add
        /// Description to the caption member's name. For example, CollectionName maps to
        /// Fenvolin_Components_CollectionName and CollectionNameDescription maps to
        /// Fenvolin_Components_CollectionNameDescription.
        /// </summary>
        [ComVisible(false)]
        public class Components
        {
            // 字段
            public const string CollectionId = "Fenvolin_Components_CollectionId";
            public const string CollectionIdDescription = "Fenvolin_Components_CollectionIdDescription";
            public const string CollectionName = "Fenvolin_Components_CollectionName";
            public const string CollectionNameDescription = "Fenvolin_Components_CollectionNameDescription";
            public const string CollectionNotation = "Fenvolin_Components_CollectionNotation";
            public const string CollectionNotationDescription = "Fenvolin_Components_CollectionNotationDescription";
            public const string CommentDescription = "Fenvolin_Components_CommentDescription";
            public const string Component = "Fenvolin_Components_Component";
            public const string ComponentId = "Fenvolin_Components_ComponentId";
            public const string ComponentIdentifierDescription = "Fenvolin_Components_ComponentIdentifierDescription";
            /// <summary>
            /// C# forbids a member called Components inside the Components class, so the caption is
            /// named ComponentsCaption. Its value is the bare area name with no item segment.
            /// </summary>
            public const string ComponentsCaption = "Fenvolin_Components";
            public const string ImageIndexDescription = "Fenvolin_Components_ImageIndexDescription";
            public const string LinkedObjectNameDescription = "Fenvolin_Components_LinkedObjectNameDescription";
            public const string LinkedObjectNotationDescription = "Fenvolin_Components_LinkedObjectNotationDescription";
            public const string LinkIdentifierDescription = "Fenvolin_Components_LinkIdentifierDescription";
            public const string LinkTypeIdentifierDescription = "Fenvolin_Components_LinkTypeIdentifierDescription";
            public const string LinkTypeNameDescription = "Fenvolin_Components_LinkTypeNameDescription";
            public const string LinkTypeNotationDescription = "Fenvolin_Components_LinkTypeNotationDescription";
            public const string MeasureIdentifierDescription = "Fenvolin_Components_MeasureIdentifierDescription";
            public const string MeasureNameDescription = "Fenvolin_Components_MeasureNameDescription";
            public const string MeasureNotationDescription = "Fenvolin_Components_MeasureNotationDescription";
            public const string NomeclatureObjectIdentifierDescription = "Fenvolin_Components_NomeclatureObjectIdentifierDescription";
            public const string ObjectIdentifierDescription = "Fenvolin_Components_ObjectIdentifierDescription";
            public const string ObjectTypeIdentifierDescription = "Fenvolin_Components_ObjectTypeIdentifierDescription";
            public const string ObjectTypeNameDescription = "Fenvolin_Components_ObjectTypeNameDescription";
            public const string ParentObjectIdentifierDescription = "Fenvolin_Components_ParentObjectIdentifierDescription";
            public const string QuantityDescription = "Fenvolin_Components_QuantityDescription";
            public const string SortingOrderDescription = "Fenvolin_Components_SortingOrderDescription";
            public const string SourceCollectionId = "Fenvolin_Components_SourceCollectionId";
            public const string SourceCollectionIdDescription = "Fenvolin_Components_SourceCollectionIdDescription";
            public const string SourceCollectionName = "Fenvolin_Components_SourceCollectionName";
            public const string SourceCollectionNameDescription = "Fenvolin_Components_SourceCollectionNameDescription";
            public const string SourceCollectionNotation = "Fenvolin_Components_SourceCollectionNotation";
            public const string SourceCollectionNotationDescription = "Fenvolin_Components_SourceCollectionNotationDescription";
            /// <summary>
            /// The value ends in ComponentID with uppercase ID, while its description partner below
            /// uses ComponentIdDescription. The letter case in a value is part of the key, so
            /// neither value can be normalised on its own.
            /// </summary>
            public const string SourceComponentId = "Fenvolin_Components_SourceComponentID";
            public const string SourceComponentIdDescription = "Fenvolin_Components_SourceComponentIdDescription";
            public const string SourceComponentName = "Fenvolin_Components_SourceComponentName";
            public const string SourceComponentNotation = "Fenvolin_Components_SourceComponentNotation";
            public const string SourceComponentNumber = "Fenvolin_Components_SourceComponentNumber";
            public const string SourceComponentNumberDescription = "Fenvolin_Components_SourceComponentNumberDescription";
            public const string SourceLinkType = "Fenvolin_Components_SourceLinkType";
            /// <summary>
            /// This value also ends in uppercase ID. SourceLinkType and SourceNomenclature have no
            /// description partners in this class.
            /// </summary>
            public const string SourceLinkTypeID = "Fenvolin_Components_SourceLinkTypeID";
            public const string SourceNomenclature = "Fenvolin_Components_SourceNomenclature";
            public const string SourceNomenclatureId = "Fenvolin_Components_SourceNomenclatureId";
            /// <summary>
            /// The member name ends in IdDescription, but the value spells IDDescription. The
            /// value's casing is what the lookup compares.
            /// </summary>
            public const string SourceNomenclatureIdDescription = "Fenvolin_Components_SourceNomenclatureIDDescription";
            public const string SourceNomenclatureName = "Fenvolin_Components_SourceNomenclatureName";
            public const string SourceNomenclatureNameDescription = "Fenvolin_Components_SourceNomenclatureNameDescription";
            public const string SourceNomenclatureNotationDescription = "Fenvolin_Components_SourceNomenclatureNotationDescription";
            /// <summary>
            /// TreeLevelDescription has no caption partner and is the last key of the Components
            /// area.
            /// </summary>
            public const string TreeLevelDescription = "Fenvolin_Components_TreeLevelDescription";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Components()
            {
            }
        }
    }
}
