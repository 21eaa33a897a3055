/*
 * Groups string constants under LangId into nested classes, one per area: security, workflow
 * signing, SQL parsing, form and ribbon configuration, parameter and property types, and the
 * union, join, temporary-table, CTE, condition and named-collection rules of a query model. Each
 * constant is a compile-time key that callers read as LangId.Area.Name. Where fields share a short
 * name, such as Configurations.Caption and PropertyRole.Caption, the nested class name is what
 * tells them apart. No type here holds state or runs code. C# copies const values into every
 * assembly that reads them, so a changed key reaches callers only after they are rebuilt.
 */
namespace Zenvidex.Fenvolin.Data
{
    public partial class LangId
    {
        /// <summary>
        /// Security holds keys for employee, worker, role and division captions and for two
        /// access-denied messages. ComVisible(false) leaves this nested type out of what COM
        /// clients can see, whatever the assembly-wide setting is; every group below carries the
        /// same attribute.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Security
        {
            /// <summary>
            /// Values follow the pattern Fenvolin_&lt;group&gt;_&lt;name&gt;; here the group part
            /// is Security and the name part equals the field name, so Member gives
            /// Fenvolin_Security_Member. Groups further down do not always keep this match, so a
            /// caller must use the field and never rebuild the string from its name.
            /// </summary>
            public const string Member = "Fenvolin_Security_Member";

            /// <summary>
            /// EmployeeID, EmployeeRegCode and EmployeeName are three different strings; putting
            /// one in place of another still compiles and only shows at runtime as the wrong
            /// caption.
            /// </summary>
            public const string EmployeeID = "Fenvolin_Security_EmployeeID";

            public const string EmployeeRegCode = "Fenvolin_Security_EmployeeRegCode";

            public const string EmployeeName = "Fenvolin_Security_EmployeeName";

            /// <summary>
            /// Worker keys are separate strings from the Employee keys (Fenvolin_Security_WorkerID
            /// versus Fenvolin_Security_EmployeeID), so the two sets are not aliases of each other.
            /// </summary>
            public const string WorkerID = "Fenvolin_Security_WorkerID";

            public const string WorkerName = "Fenvolin_Security_WorkerName";

            public const string WorkerComment = "Fenvolin_Security_WorkerComment";

            /// <summary>
            /// RoleID and RoleUID are distinct values despite near-identical names; swapping them
            /// in a caller compiles without complaint.
            /// </summary>
            public const string RoleID = "Fenvolin_Security_RoleID";

            public const string RoleName = "Fenvolin_Security_RoleName";

            public const string RoleUID = "Fenvolin_Security_RoleUID";

            public const string DivisionID = "Fenvolin_Security_DivisionID";

            public const string DivisionNotation = "Fenvolin_Security_DivisionNotation";

            public const string DivisionName = "Fenvolin_Security_DivisionName";

            /// <summary>
            /// Membership and the first field, Member, differ only by a suffix but are separate
            /// keys.
            /// </summary>
            public const string Membership = "Fenvolin_Security_Membership";

            public const string Worker = "Fenvolin_Security_Worker";

            public const string Staff = "Fenvolin_Security_Staff";

            /// <summary>
            /// The two access-denied keys are kept apart: NonAdminUserAccessDenied names a user who
            /// is not an administrator, NonSecurityAdminAccessDenied one who is not a security
            /// administrator, so a check must pick the key matching the right it tested.
            /// </summary>
            public const string NonAdminUserAccessDenied = "Fenvolin_Security_NonAdminUserAccessDenied";

            public const string NonSecurityAdminAccessDenied = "Fenvolin_Security_NonSecurityAdminAccessDenied";

            /// <summary>
            /// NoInlining stops the JIT from inlining this constructor into callers. The body is
            /// empty, so an instance carries no data. Constants are implicitly static and C#
            /// rejects reading them through an instance, so callers always write
            /// LangId.Security.Member. Being const, the values can also serve as switch case labels
            /// and attribute arguments.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Security()
            {
            }
        }

        /// <summary>
        /// Workflow keys cover signing captions: Signature and its plural Signatures, DateSigned
        /// and Signed, each value being the Fenvolin_Workflow_ prefix plus the unchanged field
        /// name.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Workflow
        {
            public const string Signature = "Fenvolin_Workflow_Signature";

            public const string DateSigned = "Fenvolin_Workflow_DateSigned";

            public const string Signed = "Fenvolin_Workflow_Signed";

            public const string Signatures = "Fenvolin_Workflow_Signatures";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Workflow()
            {
            }
        }

        /// <summary>
        /// SqlParser keys name parser failures: malformed float, parameter or identifier tokens, an
        /// unterminated string and an illegal character. The value prefix is Fenvolin_SQL_Parser_,
        /// not the class name, so SqlParser.BadFloatFormat gives
        /// Fenvolin_SQL_Parser_BadFloatFormat.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class SqlParser
        {
            public const string BadFloatFormat = "Fenvolin_SQL_Parser_BadFloatFormat";

            public const string UnterminatedString = "Fenvolin_SQL_Parser_UnterminatedString";

            public const string BadParameterFormat = "Fenvolin_SQL_Parser_BadParameterFormat";

            public const string IllegalCharacter = "Fenvolin_SQL_Parser_IllegalCharacter";

            public const string BadIdentifierFormat = "Fenvolin_SQL_Parser_BadIdentifierFormat";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SqlParser()
            {
            }
        }

        /// <summary>
        /// Configurations is the largest group and its values use many prefixes: DetailForms,
        /// FormMapings, EmployeeConfigurations, ConfigurationEmployeers, RibbonPages,
        /// MainPageGroups, MainPages, MainCommands and more. The prefix inside each value, not the
        /// class name, forms the key.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Configurations
        {
            public const string Configuration = "Fenvolin_Configurations_Configuration";

            /// <summary>
            /// ConfigurationsCaption uses the LangId prefix, so its value is
            /// Fenvolin_LangId_Configurations; it is not Configuration's value with an s appended.
            /// </summary>
            public const string ConfigurationsCaption = "Fenvolin_LangId_Configurations";

            public const string DetailForms = "Fenvolin_Configurations_DetailForms";

            /// <summary>
            /// From DetailForm on, the keys describe detail forms, their master forms and field
            /// mappings, and most values carry the DetailForms or FormMapings prefix although they
            /// sit in Configurations.
            /// </summary>
            public const string DetailForm = "Fenvolin_DetailForms_DetailForm";

            public const string ConfigurationIdentifier = "Fenvolin_DetailForms_ConfigurationIdentifier";

            public const string MasterFormClassName = "Fenvolin_DetailForms_MasterFormClassName";

            public const string FormClassName = "Fenvolin_DetailForms_FormClassName";

            public const string Visible = "Fenvolin_DetailForms_Visible";

            public const string DocStyle = "Fenvolin_DetailForms_DocStyle";

            /// <summary>
            /// Caption here is Fenvolin_DetailForms_Caption, unlike PropertyRole.Caption
            /// (Fenvolin_LangId_Caption); callers get this one only by writing
            /// LangId.Configurations.Caption.
            /// </summary>
            public const string Caption = "Fenvolin_DetailForms_Caption";

            /// <summary>
            /// FormFieldsMaping and FormFiledsMapings are two separate values whose letters differ
            /// in more than the trailing s, so matching them by eye is unreliable; always reference
            /// the fields.
            /// </summary>
            public const string FormFieldsMaping = "Fenvolin_FormMapings_FormFieldsMaping";

            public const string FormFiledsMapings = "Fenvolin_FormMapings_FormFiledsMapings";

            public const string MasterParamName = "Fenvolin_FormMapings_MasterParamName";

            /// <summary>
            /// DetailParameterName gives a value ending in DetailParamName, so here the field name
            /// and the name part of the key differ.
            /// </summary>
            public const string DetailParameterName = "Fenvolin_FormMapings_DetailParamName";

            /// <summary>
            /// This constant shares its name with the nested class LangId.PropertyRole; inside
            /// Configurations the simple name PropertyRole resolves to this string field, so a
            /// reference to the class from here needs the LangId qualifier.
            /// </summary>
            public const string PropertyRole = "Fenvolin_FormMapings_PropertyRole";

            public const string DetailFormIdentifier = "Fenvolin_FormMapings_DetailFormIdentifier";

            public const string QueryNotation = "Fenvolin_DetailForms_QueryNotation";

            public const string QueryName = "Fenvolin_DetailForms_QueryName";

            /// <summary>
            /// This key carries a Forms_DataForm prefix; its text ties attaching a query to the
            /// query having parameters, naming the case where a query with zero parameters is
            /// offered for attachment.
            /// </summary>
            public const string QueryHasNoParametersAndCannotBeAttached = "Fenvolin_Forms_DataForm_QueryHasNoParametersAndCannotBeAttached";

            /// <summary>
            /// The EmployeeConfigurations and ConfigurationEmployeers keys come in singular and
            /// plural pairs, the plural being the value with the trailing s, e.g.
            /// EmployeeConfiguration versus EmployeeConfigurations.
            /// </summary>
            public const string ConfigurationNotation = "Fenvolin_EmployeeConfigurations_ConfigurationNotation";

            public const string ConfigurationComment = "Fenvolin_EmployeeConfigurations_ConfigurationComment";

            public const string EmployeeConfiguration = "Fenvolin_EmployeeConfigurations_EmployeeConfiguration";

            public const string EmployeeConfigurations = "Fenvolin_EmployeeConfigurations_EmployeeConfigurations";

            public const string ConfigurationEmployeer = "Fenvolin_ConfigurationEmployeers_ConfigurationEmployeer";

            public const string ConfigurationEmployeers = "Fenvolin_ConfigurationEmployeers_ConfigurationEmployeers";

            public const string DetailFormConfiguration = "Fenvolin_DetailFormConfigurations_DetailFormConfiguration";

            public const string DetailFormConfigurations = "Fenvolin_DetailFormConfigurations_DetailFormConfigurations";

            public const string MasterQueryNotation = "Fenvolin_DetailForms_MasterQueryNotation";

            public const string MasterQueryName = "Fenvolin_DetailForms_MasterQueryName";

            public const string IsPersonalConfiguration = "Fenvolin_EmployeeConfigurations_IsPersonalConfiguration";

            public const string BeginGroup = "Fenvolin_DetailForms_BeginGroup";

            /// <summary>
            /// Field names here say Tab and Ribbon while the values say Page: MainTabIdentifier
            /// gives Fenvolin_MainPageGroups_MainPageIdentifier, RibbonTab gives
            /// Fenvolin_MainPages_Page and RibbonTabs gives Fenvolin_LangId_Pages. A search for the
            /// value by the field name will not find these keys.
            /// </summary>
            public const string PageName = "Fenvolin_RibbonPages_PageName";

            public const string MainTabIdentifier = "Fenvolin_MainPageGroups_MainPageIdentifier";

            public const string TabGroupName = "Fenvolin_MainPageGroups_PageGroupName";

            public const string RibbonTab = "Fenvolin_MainPages_Page";

            public const string RibbonTabs = "Fenvolin_LangId_Pages";

            public const string RibbonTabGroup = "Fenvolin_MainPageGroups_Group";

            public const string RibbonTabGroups = "Fenvolin_LangId_Groups";

            /// <summary>
            /// CustomObjectIdentifier, MainTabGroupIdentifier, RibbonCommand(s), ShowFormAsDialog
            /// and CustomObjectTypeName all use the Fenvolin_MainCommands_ prefix even though they
            /// are not all adjacent in this list.
            /// </summary>
            public const string CustomObjectIdentifier = "Fenvolin_MainCommands_CustomObjectIdentifier";

            public const string MainTabGroupIdentifier = "Fenvolin_MainCommands_MainPageGroupIdentifier";

            public const string RibbonCommand = "Fenvolin_MainCommands_Command";

            public const string RibbonCommands = "Fenvolin_MainCommands_Commands";

            /// <summary>
            /// MainTabConfigurations comes before its singular, the reverse of the pairs above; the
            /// order of declaration has no effect since each field is read by name.
            /// </summary>
            public const string MainTabConfigurations = "Fenvolin_ConfigurationMainTabs_MainTabConfigurations";

            public const string MainTabConfiguration = "Fenvolin_ConfigurationMainTabs_MainTabConfiguration";

            /// <summary>
            /// Down to MainFormRibbonTabGroupConfigurationIdentifier the values use the
            /// ConfigurationMainTabGroups and ConfigurationMainCommands prefixes, and the name
            /// parts drift from the field names: MainFormTabConfigurationIdentifier gives
            /// ...ConfigurationMainFormTabIdentifier, while
            /// MainFormRibbonTabGroupConfigurationIdentifier gives
            /// ...MainFormRibbonTabGroupIdentifier.
            /// </summary>
            public const string MainFormTabGroupConfiguration = "Fenvolin_ConfigurationMainTabGroups_MainFormTabGroupConfiguration";

            public const string MainFormTabGroupConfigurations = "Fenvolin_ConfigurationMainTabGroups_MainFormTabGroupConfigurations";

            public const string MainFormTabConfigurationIdentifier = "Fenvolin_ConfigurationMainTabGroups_ConfigurationMainFormTabIdentifier";

            public const string MainFormRibbonTabGroupCommandConfiguration = "Fenvolin_ConfigurationMainCommands_ConfigurationMainFormRibbonTabGroupCommand";

            public const string MainFormRibbonTabGroupCommandConfigurations = "Fenvolin_ConfigurationMainCommands_ConfigurationMainFormRibbonTabGroupCommands";

            public const string MainFormRibbonCommandIdentifier = "Fenvolin_ConfigurationMainCommands_MainFormRibbonCommandIdentifier";

            public const string MainFormRibbonTabGroupConfigurationIdentifier = "Fenvolin_ConfigurationMainCommands_MainFormRibbonTabGroupIdentifier";

            public const string ShowFormAsDialog = "Fenvolin_MainCommands_ShowFormAsDialog";

            public const string CustomObjectTypeName = "Fenvolin_MainCommands_CustomObjectTypeName";

            /// <summary>
            /// LargeIcon is the only key with the MainCommandConfigurations prefix, and
            /// UseInSystemConfiguration the only one with RibbonCommands.
            /// </summary>
            public const string LargeIcon = "Fenvolin_MainCommandConfigurations_LargeIcon";

            public const string UseInSystemConfiguration = "Fenvolin_RibbonCommands_UseInSystemConfiguration";

            /// <summary>
            /// DuplicateFavoritesPageGroups is the one key in this group whose prefix,
            /// Fenvolin_Configurations_, matches the class name; its text names page groups
            /// duplicated under favorites.
            /// </summary>
            public const string DuplicateFavoritesPageGroups = "Fenvolin_Configurations_DuplicateFavoritesPageGroups";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Configurations()
            {
            }
        }

        /// <summary>
        /// ParamType keys caption seven parameter value types under
        /// Fenvolin_ParamTypeFieldProperty_, which keeps them apart from same-named
        /// QueryParameterType fields: ParamType.Integer is Fenvolin_ParamTypeFieldProperty_Integer,
        /// QueryParameterType.Integer is Fenvolin_PropertyTypeFieldProperty_Integer.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ParamType
        {
            public const string Integer = "Fenvolin_ParamTypeFieldProperty_Integer";

            public const string LongInt = "Fenvolin_ParamTypeFieldProperty_LongInt";

            public const string Float = "Fenvolin_ParamTypeFieldProperty_Float";

            /// <summary>
            /// String, DateTime, Boolean and Decimal share names with System types but are string
            /// constants; ParamType.String yields Fenvolin_ParamTypeFieldProperty_String.
            /// </summary>
            public const string String = "Fenvolin_ParamTypeFieldProperty_String";

            public const string DateTime = "Fenvolin_ParamTypeFieldProperty_DateTime";

            public const string Boolean = "Fenvolin_ParamTypeFieldProperty_Boolean";

            public const string Decimal = "Fenvolin_ParamTypeFieldProperty_Decimal";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ParamType()
            {
            }
        }

        /// <summary>
        /// Only Default and Level in PropertyRole use the PropertyRoleFieldProperty prefix; the
        /// rest use Fenvolin_LangId_, and SortOrder places PropertyRole inside its name part, so
        /// its value is Fenvolin_LangId_PropertyRole_SortOrder rather than
        /// Fenvolin_LangId_SortOrder.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class PropertyRole
        {
            public const string Default = "Fenvolin_PropertyRoleFieldProperty_Default";

            public const string ID = "Fenvolin_LangId_ID";

            public const string Caption = "Fenvolin_LangId_Caption";

            public const string ParentID = "Fenvolin_LangId_ParentID";

            public const string Level = "Fenvolin_PropertyRoleFieldProperty_Level";

            public const string SortOrder = "Fenvolin_LangId_PropertyRole_SortOrder";

            public const string FolderID = "Fenvolin_LangId_FolderID";

            public const string ImageIndex = "Fenvolin_LangId_ImageIndex";

            public const string SelectedIndex = "Fenvolin_LangId_SelectedIndex";

            public const string StateIndex = "Fenvolin_LangId_StateIndex";

            public const string OwnerID = "Fenvolin_LangId_OwnerID";

            public const string Notation = "Fenvolin_LangId_Notation";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PropertyRole()
            {
            }
        }

        /// <summary>
        /// QueryParameterType holds twenty type captions and one error key. The values mix three
        /// prefixes: PropertyTypeFieldProperty for most, QueryParameterTypeFieldProperty for Text,
        /// SmallInt, GUID, Time and Currency, and LangId for Identifier.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class QueryParameterType
        {
            public const string Unknown = "Fenvolin_PropertyTypeFieldProperty_Unknown";

            public const string Text = "Fenvolin_QueryParameterTypeFieldProperty_Text";

            public const string SmallInt = "Fenvolin_QueryParameterTypeFieldProperty_SmallInt";

            public const string Integer = "Fenvolin_PropertyTypeFieldProperty_Integer";

            public const string LongInt = "Fenvolin_PropertyTypeFieldProperty_LongInt";

            public const string Float = "Fenvolin_PropertyTypeFieldProperty_Float";

            public const string Boolean = "Fenvolin_PropertyTypeFieldProperty_Boolean";

            public const string DateTime = "Fenvolin_PropertyTypeFieldProperty_DateTime";

            public const string Identifier = "Fenvolin_LangId_Identifier";

            public const string List = "Fenvolin_PropertyTypeFieldProperty_List";

            public const string ObjectList = "Fenvolin_PropertyTypeFieldProperty_ObjectList";

            public const string GUID = "Fenvolin_QueryParameterTypeFieldProperty_GUID";

            public const string Binary = "Fenvolin_PropertyTypeFieldProperty_Binary";

            public const string Variant = "Fenvolin_PropertyTypeFieldProperty_Variant";

            public const string Date = "Fenvolin_PropertyTypeFieldProperty_Date";

            public const string Time = "Fenvolin_QueryParameterTypeFieldProperty_Time";

            public const string Currency = "Fenvolin_QueryParameterTypeFieldProperty_Currency";

            public const string Decimal = "Fenvolin_PropertyTypeFieldProperty_Decimal";

            public const string Image = "Fenvolin_PropertyTypeFieldProperty_Image";

            /// <summary>
            /// The field is ShortCut but the value ends in Shortcut; the two differ in letter case.
            /// </summary>
            public const string ShortCut = "Fenvolin_PropertyTypeFieldProperty_Shortcut";

            /// <summary>
            /// ParameterTypeIsNotSupported is an error key rather than a type caption, and it
            /// carries the DetailForms prefix.
            /// </summary>
            public const string ParameterTypeIsNotSupported = "Fenvolin_DetailForms_ParameterTypeIsNotSupported";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public QueryParameterType()
            {
            }
        }

        /// <summary>
        /// Union keys name the rules a query union keeps: matching column types and counts,
        /// order-by items that point at a column by index rather than an arbitrary expression, no
        /// order-by on an empty union, and each query or union belonging to one union only. Adding
        /// union A into union B when A already contains B is the ancestor case.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Union
        {
            public const string CannotAddTheQueryToTheUnionColumnTypeMismatch = "Fenvolin_Union_CannotAddTheQueryToTheUnionColumnTypeMismatch";

            public const string TheOrderByItemCannotBeAnArbitraryExpression = "Fenvolin_Union_TheOrderByItemCannotBeAnArbitraryExpression";

            public const string TheOrderByItemIsInvalidItsQueryColumnIndexPropertyIsOutOfRange = "Fenvolin_Union_TheOrderByItemIsInvalidItsQueryColumnIndexPropertyIsOutOfRange";

            public const string CannotAddAnOrderByListItemToTheUnionBecauseItContainsNoQueries = "Fenvolin_Union_CannotAddAnOrderByListItemToTheUnionBecauseItContainsNoQueries";

            /// <summary>
            /// This value is longer than the field name and begins
            /// CannotChangeTheColumnCollectionOfThisQuery, naming edits to the columns of a query
            /// that shares a union with other queries.
            /// </summary>
            public const string ColumnIsContainedInUnionAndThereAreOtherQueriesInThisUnion = "Fenvolin_Union_CannotChangeTheColumnCollectionOfThisQueryBecauseItIsContainedInAUnionAndThereAreOtherQueriesInThisUnion";

            /// <summary>
            /// The value states the rule in full, that all queries in a union must have the same
            /// number of columns; inserting a two-column query into a union of three-column queries
            /// is this case.
            /// </summary>
            public const string SomeOfInsertedQueriesHaveInvalidNumberOfColumns = "Fenvolin_Union_SomeOfInsertedQueriesHaveInvalidNumberOfColumnsAllQueriesInAUnionMustHaveTheSameNumberOfColumns";

            public const string CannotAddQueryToUnionQueryIsAlreadyAPartOfAUnion = "Fenvolin_Union_CannotAddQueryToUnionQueryIsAlreadyAPartOfAUnion";

            public const string UnionIsAlreadyPartOfAnotherUnion = "Fenvolin_Union_UnionIsAlreadyPartOfAnotherUnion";

            public const string CannotAddUnionSpecifiedUnionIsAncestorOfThisUnion = "Fenvolin_Union_CannotAddUnionSpecifiedUnionIsAncestorOfThisUnion";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Union()
            {
            }
        }

        /// <summary>
        /// SourceQueryUnion and ExpressionQueryUnion hold ownership keys: a union or query already
        /// owned by another source or parent query cannot be attached again.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class SourceQueryUnion
        {
            public const string SpecifiedUnionBelongsToAnotherSource = "Fenvolin_SourceQueryUnion_SpecifiedUnionBelongsToAnotherSource";

            public const string SourceQueryBelongsToAnotherSource = "Fenvolin_SourceQueryUnion_SourceQueryBelongsToAnotherSource";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SourceQueryUnion()
            {
            }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class ExpressionQueryUnion
        {
            /// <summary>
            /// The value starts with CannotAddTheSpecifiedUnionToThisUnion, a longer text than the
            /// field name.
            /// </summary>
            public const string TheSpecifiedUnionBelongsToAnotherParentQuery = "Fenvolin_ExpressionQueryUnion_CannotAddTheSpecifiedUnionToThisUnionTheSpecifiedUnionBelongsToAnotherParentQuery";

            public const string ExpressionQueryBelongsToAnotherParentQuery = "Fenvolin_ExpressionQueryUnion_ExpressionQueryBelongsToAnotherParentQuery";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ExpressionQueryUnion()
            {
            }
        }

        /// <summary>
        /// SelectQueryBase keys cover joins, sources, group-by items, subqueries, temporary-table
        /// and CTE sources and sorting. Several values are longer than their fields;
        /// SourceRefersToTempTableThatIsNotContainedInTheMainQuery, for instance, gives
        /// ...TempTableSourceIsInvalidTheSourceRefersToATemporaryTable....
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class SelectQueryBase
        {
            public const string JoinIsNotValidAnotherJoinContainsASourceOfThisJoin = "Fenvolin_SelectQueryBase_JoinIsNotValidAnotherJoinContainsASourceOfThisJoin";

            public const string TheJoinIsNotValidSomeSourcesDoNotBelongToQuery = "Fenvolin_SelectQueryBase_TheJoinIsNotValidSomeSourcesDoNotBelongToQuery";

            /// <summary>
            /// The value reads MainQuerysParameterCollection where the field reads
            /// MainQueryParameterCollection, so neither can be derived from the other.
            /// </summary>
            public const string ParameterDoesNotExistInTheMainQueryParameterCollection = "Fenvolin_SelectQueryBase_ParameterDoesNotExistInTheMainQuerysParameterCollection";

            public const string CannotAddExpressionToQuerySomeSourceColumnsDoNotBelongToAnySource = "Fenvolin_SelectQueryBase_CannotAddExpressionToQuerySomeSourceColumnsDoNotBelongToAnySource";

            public const string InvalidSubqueryThisExpressionQueryBelongsToADifferentParentQuery = "Fenvolin_SelectQueryBase_InvalidSubqueryThisExpressionQueryBelongsToADifferentParentQuery";

            public const string ThisExpressionQueryAlreadyExistsInItsParentQuery = "Fenvolin_SelectQueryBase_ThisExpressionQueryAlreadyExistsInItsParentQuery";

            /// <summary>
            /// Three group-by keys: aggregates are rejected, a complex expression must be
            /// referenced by a query column, and the source must belong to the query; the last two
            /// values start with InvalidGROUPBYExpression.
            /// </summary>
            public const string AggregateExpressionsAreNotValidInTheGroupByCollection = "Fenvolin_SelectQueryBase_AggregateExpressionsAreNotValidInTheGroupByCollection";

            public const string ComplexExpressionMustBeReferencedByQueryColumn = "Fenvolin_SelectQueryBase_InvalidGROUPBYExpressionAComplexExpressionMustBeReferencedByQueryColumn";

            public const string SourceNotContainedQuerys = "Fenvolin_SelectQueryBase_InvalidGROUPBYExpressionSourceNotContainedQuerys";

            public const string CannotClearTheSourceCollectionBecauseSomeSourcesCannotBeRemoved = "Fenvolin_SelectQueryBase_CannotClearTheSourceCollectionBecauseSomeSourcesCannotBeRemoved";

            public const string CannotRemoveThisSourceBecauseItIsUsedInAJoinContainedInTheOwnerQuery = "Fenvolin_SelectQueryBase_CannotRemoveThisSourceBecauseItIsUsedInAJoinContainedInTheOwnerQuery";

            public const string CannotRemoveSourceBecauseItsColumnsUsedOwnerQuery = "Fenvolin_SelectQueryBase_CannotRemoveSourceBecauseItsColumnsUsedOwnerQuery";

            /// <summary>
            /// The temporary-table keys encode an order rule: a temp-table source may refer only to
            /// a table declared earlier in the main query, never to itself. With tables T1 then T2,
            /// a source in T2 may refer to T1, while a source in T1 referring to T2 is the
            /// declared-before case.
            /// </summary>
            public const string CannotAddTempTableSourceSourceMustReferTableThatExistsInMainQuery = "Fenvolin_SelectQueryBase_CannotAddTempTableSourceSourceMustReferTableThatExistsInMainQuery";

            public const string SourceMustReferATemporaryTableThatIsDeclaredBeforeThisTemporaryTable = "Fenvolin_SelectQueryBase_SourceMustReferATemporaryTableThatIsDeclaredBeforeThisTemporaryTable";

            public const string TempTableSourceIsInvalidTemporaryTableCannotContainItselfAsASource = "Fenvolin_SelectQueryBase_TempTableSourceIsInvalidTemporaryTableCannotContainItselfAsASource";

            public const string SourceRefersToTempTableThatIsNotContainedInTheMainQuery = "Fenvolin_SelectQueryBase_TempTableSourceIsInvalidTheSourceRefersToATemporaryTableThatIsNotContainedInTheMainQuery";

            public const string ErrorAddingCTESourceCTEDoesNotBelongToTheCurrentSelectQueryUnion = "Fenvolin_SelectQueryBase_ErrorAddingCTESourceCTEDoesNotBelongToTheCurrentSelectQueryUnion";

            /// <summary>
            /// Both keys concern ordering; the second names an OrderBy on a select query that was
            /// not added to the root union.
            /// </summary>
            public const string SelectQueryDoesNotSupportSorting = "Fenvolin_SelectQueryBase_SelectQueryDoesNotSupportSorting";

            public const string QueryWasNotAddedToTheRootUnion = "Fenvolin_SelectQueryBase_OrderByPropertyOfThisSelectQueryIsInvalidBecauseTheQueryWasNotAddedToTheRootUnion";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SelectQueryBase()
            {
            }
        }

        /// <summary>
        /// SqlQuery keys cover merging queries, removing parameters and the temporary-table
        /// collection. SqlQuery_NotSpecified is the only key here that starts with
        /// Zenvidex_Fenvolin_Data_ rather than Fenvolin_.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class SqlQuery
        {
            public const string SqlQuery_NotSpecified = "Zenvidex_Fenvolin_Data_SqlQuery_NotSpecified";

            public const string MappingParameterNotFoundInDetailQuery = "Fenvolin_SqlQuery_MappingParameterNotFoundInDetailQuery";

            /// <summary>
            /// Merging accepts only UNION ALL, and by the key at
            /// CannotMergeQueriesParametersCanBeUsedInWHERE parameters may appear only in the main
            /// query's WHERE clause.
            /// </summary>
            public const string QueryMergingSupportsTheUNIONALLOperatorOnly = "Fenvolin_SqlQuery_QueryMergingSupportsTheUNIONALLOperatorOnly";

            public const string CannotConvertTheParameterToALiteralTypeNotSupported = "Fenvolin_SqlQuery_CannotConvertTheParameterToALiteralTypeNotSupported";

            public const string CannotCreateAJoinConditionForTheSource = "Fenvolin_SqlQuery_CannotCreateAJoinConditionForTheSource";

            public const string SomeParametersAreUsedInTheQuery = "Fenvolin_SqlQuery_CannotClearTheParameterCollectionBecauseSomeParametersAreUsedInTheQuery";

            public const string QueryParameterUsedSomewhereInTheQuery = "Fenvolin_SqlQuery_QueryParameterCannotBeRemovedFromTheCollectionBecauseItIsUsedSomewhereInTheQuery";

            /// <summary>
            /// The temporary-table collection keeps references pointing backward: a table cannot be
            /// added if it refers to a missing table, or inserted where a referenced table would
            /// follow it. Inserting T3, which refers to T2, at index 1 of [T1, T2] gives [T1, T3,
            /// T2], the TempTableCannotBeInserted case.
            /// </summary>
            public const string TempTableDoesNotExistInCollection = "Fenvolin_SqlQuery_TheTemporaryTableCannotBeAddedToTheCollectionItReferencesATemporaryTableThatDoesNotExistInTheCollection";

            public const string SomeTablesAreReferencedInTheMainQuery = "Fenvolin_SqlQuery_ErrorClearingTemporaryTableCollectionSomeTablesAreReferencedInTheMainQuery";

            public const string CannotRemoveTheTemporaryTableTheTableIsReferencedByTheMainQuery = "Fenvolin_SqlQuery_CannotRemoveTheTemporaryTableTheTableIsReferencedByTheMainQuery";

            public const string CannotRemoveTheTemporaryTableTheTableIsReferencedByAnotherTable = "Fenvolin_SqlQuery_CannotRemoveTheTemporaryTableTheTableIsReferencedByAnotherTable";

            public const string TempTableCannotBeInserted = "Fenvolin_SqlQuery_TheTemporaryTableCannotBeInsertedItReferencesTableThatWouldBeLocatedAfterThisTableInTheCollectionAfterInserting";

            public const string CannotMergeQueriesParametersCanBeUsedInWHERE = "Fenvolin_SqlQuery_CannotMergeQueriesParametersCanBeUsedInTheWHEREClauseOfTheMainQueryOnlyQueryParameter";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SqlQuery()
            {
            }
        }

        /// <summary>
        /// CteQueryDef keys: a CTE source must refer to a CTE of the current select query union,
        /// and CTE query definitions cannot be sorted.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class CteQueryDef
        {
            public const string CTEThisSourceRefersToDoesNotBelongToTheCurrentSelectQueryUnion = "Fenvolin_CteQueryDef_CannotAddTheCTESourceTheCTEThisSourceRefersToDoesNotBelongToTheCurrentSelectQueryUnion";

            public const string CTEQueryDefinitionsDoNotSuppotSorting = "Fenvolin_CteQueryDef_CTEQueryDefinitionsDoNotSuppotSorting";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CteQueryDef()
            {
            }
        }

        /// <summary>
        /// Condition keys: a pattern expression must be of a string type, cloning needs an owner
        /// query, a condition may not be empty, and an argument of length 0 falls under
        /// ArgumentMustHaveLengthGreaterThan0.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Condition
        {
            public const string PatternExpressionTypeIsInvalidMustBeAStringType = "Fenvolin_Condition_PatternExpressionTypeIsInvalidMustBeAStringType";

            public const string ConditionCannotBeClonedItsOwnerQueryHasNotBeenSet = "Fenvolin_Condition_ConditionCannotBeClonedItsOwnerQueryHasNotBeenSet";

            public const string ConditionIsEmpty = "Fenvolin_Condition_ConditionIsEmpty";

            public const string ArgumentMustHaveLengthGreaterThan0 = "Fenvolin_Condition_ArgumentMustHaveLengthGreaterThan0";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Condition()
            {
            }
        }

        /// <summary>
        /// CteQueryDefUnion keys reject a union or query definition that already belongs to a
        /// different CTE.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class CteQueryDefUnion
        {
            public const string TheSpecifiedUnionBelongsToADifferentCTE = "Fenvolin_CteQueryDefUnion_CannotAddTheSpecifiedUnionToThisCTETheSpecifiedUnionBelongsToADifferentCTE";

            public const string CannotAddCTEQueryDefinitionSpecifiedDefinitionBelongsToDifferentCTE = "Fenvolin_CteQueryDefUnion_CannotAddCTEQueryDefinitionSpecifiedDefinitionBelongsToDifferentCTE";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CteQueryDefUnion()
            {
            }
        }

        /// <summary>
        /// Cte keys: a column referenced by the owning query cannot be removed, a CTE used by its
        /// owner query cannot be modified, and adding a union or query definition that breaks the
        /// recursive order raises one of the two RecursiveOrderViolation keys.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Cte
        {
            public const string CannotRemoveColumnOfCTEBecauseItIsReferencedInTheQueryOwningThisCTE = "Fenvolin_Cte_CannotRemoveColumnOfCTEBecauseItIsReferencedInTheQueryOwningThisCTE";

            public const string CannotModifyThisCTEBecauseItIsUsedInItsOwnerQuery = "Fenvolin_Cte_CannotModifyThisCTEBecauseItIsUsedInItsOwnerQuery";

            public const string CannotAddUnionToCTERecursiveOrderViolation = "Fenvolin_Cte_CannotAddUnionToCTERecursiveOrderViolation";

            public const string CannotAddTheSpecifiedCTEQueryDefinitionsRecursiveOrderViolation = "Fenvolin_Cte_CannotAddTheSpecifiedCTEQueryDefinitionsRecursiveOrderViolation";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Cte()
            {
            }
        }

        /// <summary>
        /// NamedObjectCollection keys state the collection's rules: unique names, non-null items
        /// with non-null names, one owner per item, each item present once, and no assignment
        /// through the indexer. Renaming has its own pair: the old name not found, or the new name
        /// already taken.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class NamedObjectCollection
        {
            public const string CannotChangeItemNameItemWithTheSpecifiedNameWasNotFound = "Fenvolin_NamedObjectCollection_CannotChangeItemNameItemWithTheSpecifiedNameWasNotFound";

            /// <summary>
            /// Despite its field name, this value begins CannotChangeItemName and so is the rename
            /// case; AnItemWithThisNameAlreadyExistsInTheCollection further down is a separate key.
            /// </summary>
            public const string ItemWithTheSpecifiedNameAlreadyExistsInTheCollection = "Fenvolin_NamedObjectCollection_CannotChangeItemNameAnItemWithTheSpecifiedNameAlreadyExistsInTheCollection";

            public const string ThisCollectionDoesNotSupportSettingValueViaTheIndexer = "Fenvolin_NamedObjectCollection_ThisCollectionDoesNotSupportSettingValueViaTheIndexer";

            public const string ThisItemBelongsToAnotherOwner = "Fenvolin_NamedObjectCollection_ThisItemBelongsToAnotherOwner";

            public const string ThisItemAlreadyExistsInTheCollection = "Fenvolin_NamedObjectCollection_ThisItemAlreadyExistsInTheCollection";

            public const string AnItemWithThisNameAlreadyExistsInTheCollection = "Fenvolin_NamedObjectCollection_AnItemWithThisNameAlreadyExistsInTheCollection";

            public const string ItemNameMustNotBeNull = "Fenvolin_NamedObjectCollection_ItemNameMustNotBeNull";

            public const string AddedItemMustNotBeNull = "Fenvolin_NamedObjectCollection_AddedItemMustNotBeNull";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public NamedObjectCollection()
            {
            }
        }

        /// <summary>
        /// UnionSource keys block removing a column, or changing the union, of a source whose
        /// columns the owner query still uses.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class UnionSource
        {
            public const string CannotRemoveColumnOfTheSourceBecauseItIsReferencedInTheOwnerQuery = "Fenvolin_UnionSource_CannotRemoveColumnOfTheSourceBecauseItIsReferencedInTheOwnerQuery";

            public const string CannotChangeTheSourceUnionBecauseItsColumnsAreUsedInTheOwnerQuery = "Fenvolin_UnionSource_CannotChangeTheSourceUnionBecauseItsColumnsAreUsedInTheOwnerQuery";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public UnionSource()
            {
            }
        }

        /// <summary>
        /// UnionInfo holds one key for an unsupported union type;
        /// SqlQuery.QueryMergingSupportsTheUNIONALLOperatorOnly is the narrower merge case.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class UnionInfo
        {
            public const string UnionTypeIsNotSupported = "Fenvolin_UnionInfo_UnionTypeIsNotSupported";

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public UnionInfo()
            {
            }
        }
    }
}
