/*
 * Supplies fixed string keys, each starting with "Fenvolin_", that lookups of localized texts use,
 * and the doc comment on each key gives the text it stands for. Because every key is a const, its
 * value is copied into each assembly that uses it, so changing a value only takes effect in
 * callers after they are rebuilt. Several key values do not match their constant names (UID maps
 * to "Fenvolin_GUID", ThisIsNotPicture to "Fenvolin_ThisIsNotAPicture"), so search by value when
 * tracing a key. Texts with {0} or {1} placeholders expect their arguments in index order, and
 * System is imported for the one Obsolete attribute.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Class LangId.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class LangId
	{		
		/// <summary>
		/// Constant <B>ID</B>
		/// 
		/// <p>Value: Identifier</p>
		/// </summary>		
		public const string ID = "Fenvolin_IDSTRING";
		
		/// <summary>
		/// Constant <B>Comment</B>
		/// 
		/// <p>Value: Comment</p>
		/// </summary>		
		public const string Comment = "Fenvolin_Comment";
		
		/// <summary>
		/// Constant <B>Name</B>
		/// 
		/// <p>Value: Name</p>
		/// </summary>		
		public const string Name = "Fenvolin_Name";
		
		/// <summary>
		/// Constant <B>Notation</B>
		/// 
		/// <p>Value: Notation</p>
		/// </summary>		
		public const string Notation = "Fenvolin_Notation";
		
		/// <summary>
		/// Constant <B>Date</B>
		/// 
		/// <p>Value: Date</p>
		/// </summary>		
		public const string Date = "Fenvolin_Date";
		
		/// <summary>
		/// Constant <B>Size</B>
		/// 
		/// <p>Value: Size</p>
		/// </summary>		
		public const string Size = "Fenvolin_LangId_Size";
		
		/// <summary>
		/// Constant <B>Active</B>
		/// 
		/// <p>Value: Active</p>
		/// </summary>		
		public const string Active = "Fenvolin_LangId_Active";
		
		/// <summary>
		/// Constant <B>Number</B>
		/// 
		/// <p>Value: Number</p>
		/// </summary>		
		public const string Number = "Fenvolin_Number";
		
		/// <summary>
		/// Constant <B>NomenclatureId</B>
		/// 
		/// <p>Value: Nomenclature ID</p>
		/// </summary>		
		public const string NomenclatureId = "Fenvolin_NomenclatureIdentifier";
		
		/// <summary>
		/// Constant <B>SortOrder</B>
		/// 
		/// <p>Value: Sort order</p>
		/// </summary>		
		public const string SortOrder = "Fenvolin_SortOrder";
		
		/// <summary>
		/// Constant <B>FullPath</B>
		/// 
		/// <p>Value: Full path</p>
		/// </summary>		
		public const string FullPath = "Fenvolin_FullPath";
		
		/// <summary>
		/// Constant <B>ObjectID</B>
		/// 
		/// <p>Value: Object ID</p>
		/// </summary>		
		public const string ObjectID = "Fenvolin_ObjectID";
		
		/// <summary>
		/// Constant <B>ParentID</B>
		/// 
		/// <p>Value: Parent ID</p>
		/// </summary>		
		public const string ParentID = "Fenvolin_ParentID";
		
		/// <summary>
		/// Constant <B>Level</B>
		/// 
		/// <p>Value: Level</p>
		/// </summary>		
		public const string Level = "Fenvolin_Level";
		
		/// <summary>
		/// Constant <B>UID</B>
		/// 
		/// <p>Value: Unique identifier</p>
		/// </summary>		
		public const string UID = "Fenvolin_GUID";
		
		/// <summary>
		/// Constant <B>Warning</B>
		/// 
		/// <p>Value: Warning</p>
		/// </summary>		
		public const string Warning = "Fenvolin_Warning";
		
		/// <summary>
		/// Constant <B>NamedObjectNotFoundInCollection</B>
		/// 
		/// <p>Value: No named object with name {0} found in collection</p>
		/// </summary>		
		public const string NamedObjectNotFoundInCollection = "Fenvolin_NamedObjectNotFoundInCollection";
		
		/// <summary>
		/// Constant <B>InvalidIndexerType</B>
		/// 
		/// <p>Value: Invalid indexer type (should be {0})</p>
		/// </summary>		
		public const string InvalidIndexerType = "Fenvolin_InvalidIndexerType";
		
		/// <summary>
		/// Constant <B>Quantity</B>
		/// 
		/// <p>Value: Quantity</p>
		/// </summary>		
		public const string Quantity = "Fenvolin_LangId_Quantity";
		
		/// <summary>
		/// Constant <B>ImageIndex</B>
		/// 
		/// <p>Value: Picture index</p>
		/// </summary>		
		public const string ImageIndex = "Fenvolin_ImageIndex";
		
		/// <summary>
		/// Constant <B>Data</B>
		/// 
		/// <p>Value: Data</p>
		/// </summary>		
		public const string Data = "Fenvolin_Data";
		
		/// <summary>
		/// Constant <B>ObjectType</B>
		/// 
		/// <p>Value: Object type</p>
		/// </summary>		
		public const string ObjectType = "Fenvolin_ObjectType";
		
		/// <summary>
		/// Constant <B>ObjectTypeID</B>
		/// 
		/// <p>Value: Object type ID</p>
		/// </summary>		
		public const string ObjectTypeID = "Fenvolin_ObjectTypeID";
		
		/// <summary>
		/// Constant <B>ObjectTypeName</B>
		/// 
		/// <p>Value: Object type name</p>
		/// </summary>		
		public const string ObjectTypeName = "Fenvolin_ObjectTypeName";
		
		/// <summary>
		/// Constant <B>OwnerID</B>
		/// 
		/// <p>Value: Owner ID</p>
		/// </summary>		
		public const string OwnerID = "Fenvolin_OwnerID";
		
		/// <summary>
		/// Constant <B>Yes</B>
		/// 
		/// <p>Value: Yes</p>
		/// </summary>		
		public const string Yes = "Fenvolin_Yes";
		
		/// <summary>
		/// Constant <B>No</B>
		/// 
		/// <p>Value: No</p>
		/// </summary>		
		public const string No = "Fenvolin_No";
		
		/// <summary>
		/// Constant <B>TheSourceDoesNotHaveAColumnWithThisName</B>
		/// 
		/// <p>Value: The data source {0} ({1}) does not have a column with the specified name {2}</p>
		/// </summary>		
		public const string TheSourceDoesNotHaveAColumnWithThisName = "Fenvolin_SourceBase_TheSourceDoesNotHaveAColumnWithThisName";
		
		/// <summary>
		/// Constant <B>AppropriateConstructorWasNotFoundForTheType</B>
		/// 
		/// <p>Value: An appropriate constructor was not found for the type {0}; no appropriate constructor was found</p>
		/// </summary>		
		public const string AppropriateConstructorWasNotFoundForTheType = "Fenvolin_AppropriateConstructorWasNotFoundForTheType";
		
		/// <summary>
		/// Constant <B>CouldNotCreateASourceOfType</B>
		/// 
		/// <p>Value: Cannot create a source of the type {0}; maybe no constructor was passed an appropriate server value</p>
		/// </summary>		
		public const string CouldNotCreateASourceOfType = "Fenvolin_CouldNotCreateASourceOfType";
		
		/// <summary>
		/// Constant <B>CurrentConnectionIsNotActive</B>
		/// 
		/// <p>Value: Current connection is not active</p>
		/// </summary>		
		public const string CurrentConnectionIsNotActive = "Fenvolin_Application_CurrentConnectionIsNotActive";
		
		/// <summary>
		/// Constant <B>IdentificatorAlreadyExists</B>
		/// 
		/// <p>Value: Identifier {0} already exists</p>
		/// </summary>		
		public const string IdentificatorAlreadyExists = "Fenvolin_ResourceHolder_IdentificatorAlreadyExists";
		
		/// <summary>
		/// Constant <B>DatabaseVersionRequiredBut</B>
		/// 
		/// <p>Value: Database version required: {0} but the version of the connected database is {1}</p>
		/// </summary>		
		public const string DatabaseVersionRequiredBut = "Fenvolin_DatabaseVersionException_DatabaseVersionRequired";
		
		/// <summary>
		/// Constant <B>ThisIsNotDynamicProperty</B>
		/// 
		/// <p>Value: This is not a dynamic property</p>
		/// </summary>		
		public const string ThisIsNotDynamicProperty = "Fenvolin_ThisIsNotDynamicProperty";
		
		/// <summary>
		/// Constant <B>IncorrectIndexerType</B>
		/// 
		/// <p>Value: Incorrect indexer type {0} (expected type {1})</p>
		/// </summary>		
		public const string IncorrectIndexerType = "Fenvolin_IncorrectIndexerType";
		
		/// <summary>
		/// Constant <B>ThisObjectDoesNotAllowDeleting</B>
		/// 
		/// <p>Value: This object does not allow to be deleted</p>
		/// </summary>		
		public const string ThisObjectDoesNotAllowDeleting = "Fenvolin_ThisObjectDoesNotAllowDeleting";
		
		/// <summary>
		/// Constant <B>LengthOfPropDefsMustBeEqualValuesLength</B>
		/// 
		/// <p>Value: The PropDefs array and the values array must be of the same length for a quick query</p>
		/// </summary>		
		public const string LengthOfPropDefsMustBeEqualValuesLength = "Fenvolin_QuickSearchRequiresEqualLengthOfArgs";
		
		/// <summary>
		/// Constant <B>DataObjectListHasNoSelectQuery</B>
		/// 
		/// <p>Value: Lookup list does not contain selection request</p>
		/// </summary>		
		public const string DataObjectListHasNoSelectQuery = "Fenvolin_DataObjectList_DataObjectListHasNoSelectQuery";
		
		/// <summary>
		/// Constant <B>DataObjectListFilterCannotBeUpdatedSelectQueryIsNull</B>
		/// 
		/// <p>Value: Cannot update the lookup list filter; selection request is Null</p>
		/// </summary>		
		public const string DataObjectListFilterCannotBeUpdatedSelectQueryIsNull = "Fenvolin_DataObjectList_DataObjectListFilterCannotBeUpdatedSelectQueryIsNull";
		
		/// <summary>
		/// Constant <B>InvalidColumnNameEncounteredInTheFilter</B>
		/// 
		/// <p>Value: Incorrect fleld name occurred in the filter when renaming the lookup list field {0} --> {1}</p>
		/// </summary>		
		public const string InvalidColumnNameEncounteredInTheFilter = "Fenvolin_DataObjectList_InvalidColumnNameEncounteredInTheFilter";
		
		/// <summary>
		/// Constant <B>CaptionCannotBeNull</B>
		/// 
		/// <p>Value: The object hierarchy caption (lookup list title) must be set.</p>
		/// </summary>		
		public const string CaptionCannotBeNull = "Fenvolin_BizObjectList_CaptionCannotBeNull";
		
		/// <summary>
		/// Constant <B>ActiveObjectListDoesNotAllowToDoThisOperation</B>
		/// 
		/// <p>Value: Lookup list {0} does not support this operation</p>
		/// </summary>		
		public const string ActiveObjectListDoesNotAllowToDoThisOperation = "Fenvolin_ActiveObjectListDoesNotAllowThisOperation";
		
		/// <summary>
		/// Constant <B>ThisNameAlreadyExists</B>
		/// 
		/// <p>Value: The name {0} already exists</p>
		/// </summary>		
		public const string ThisNameAlreadyExists = "Fenvolin_ThisNameAlreadyExists";
		
		/// <summary>
		/// Constant <B>IncorrectPropType</B>
		/// 
		/// <p>Value: Unsupported property type of type {0}</p>
		/// </summary>		
		public const string IncorrectPropType = "Fenvolin_IncorrectPropType";
		
		/// <summary>
		/// Constant <B>UnknownDataTypeOfPropertyType</B>
		/// 
		/// <p>Value: Unknown data type {0} of the property type</p>
		/// </summary>		
		public const string UnknownDataTypeOfPropertyType = "Fenvolin_UnknownDataTypeOfPropertyType";
		
		/// <summary>
		/// Constant <B>UnknownPropertyDefTypeOfPropertyType</B>
		/// 
		/// <p>Value: Unknown property definition type of the property type {0}</p>
		/// </summary>		
		public const string UnknownPropertyDefTypeOfPropertyType = "Fenvolin_PropertyDefList_UnknownPropertyDefTypeOfPropertyType";
		
		/// <summary>
		/// Constant <B>CannotFindZenvidexIni</B>
		/// 
		/// <p>Value: Cannot find configuration file Fenvolin.ini</p>
		/// </summary>		
		public const string CannotFindZenvidexIni = "Fenvolin_CannotFindZenvidexIni";
		
		/// <summary>
		/// Constant <B>LogonCanceled</B>
		/// 
		/// <p>Value: Logon canceled</p>
		/// </summary>		
		public const string LogonCanceled = "Fenvolin_LogonCanceled";
		
		/// <summary>
		/// Constant <B>IncorrectEnumValue</B>
		/// 
		/// <p>Value: Incorrect value {0} for the {1} enumerator</p>
		/// </summary>		
		public const string IncorrectEnumValue = "Fenvolin_IncorrectEnumValue";
		
		/// <summary>
		/// Constant <B>KeyNameMustStartWith</B>
		/// 
		/// <p>Value: The name of the key value must start with {0}</p>
		/// </summary>		
		public const string KeyNameMustStartWith = "Fenvolin_KeyNameMustStartWith";
		
		/// <summary>
		/// Constant <B>ThisIsNotPicture</B>
		/// 
		/// <p>Value: The content of this property is not a valid picture</p>
		/// </summary>		
		public const string ThisIsNotPicture = "Fenvolin_ThisIsNotAPicture";
		
		/// <summary>
		/// Constant <B>UnknownItemName</B>
		/// 
		/// <p>Value: Unknown {0} name {1}</p>
		/// </summary>		
		public const string UnknownItemName = "Fenvolin_UnknownItemName";
		
		/// <summary>
		/// Constant <B>ObjectAlreadyDisposed</B>
		/// 
		/// <p>Value: Object {0} has already been deleted from the memory</p>
		/// </summary>		
		public const string ObjectAlreadyDisposed = "Fenvolin_ObjectAlreadyDisposed";
		
		/// <summary>
		/// Constant <B>FieldValueNotFound</B>
		/// 
		/// <p>Value: Value {0} is not found in the field {1}</p>
		/// </summary>		
		public const string FieldValueNotFound = "Fenvolin_FieldValueNotFound";
		
		/// <summary>
		/// Constant <B>DisplayValueNotFound</B>
		/// 
		/// <p>Value: View value {0} not found in the field {1}</p>
		/// </summary>		
		public const string DisplayValueNotFound = "Fenvolin_DisplayValueNotFound";
		
		/// <summary>
		/// Constant <B>InvalidTypeCast</B>
		/// 
		/// <p>Value: The type {0} cannot be translated to the type {1}</p>
		/// </summary>		
		public const string InvalidTypeCast = "Fenvolin_InvalidTypeCast";
		
		/// <summary>
		/// Constant <B>Cancel</B>
		/// 
		/// <p>Value: Cancel</p>
		/// </summary>		
		public const string Cancel = "Fenvolin_Cancel";
		
		/// <summary>
		/// Constant <B>IsSystem</B>
		/// 
		/// <p>Value: System</p>
		/// </summary>		
		public const string IsSystem = "Fenvolin_IsSystem";
		
		/// <summary>
		/// Constant <B>FolderForMaxLevelNotSet</B>
		/// 
		/// <p>Value: Group for the maximum nesting level is not defined</p>
		/// </summary>		
		public const string FolderForMaxLevelNotSet = "Fenvolin_ArrangedObjects_FolderForMaxLevelNotSet";
		
		/// <summary>
		/// Constant <B>CreatingCTEIsNotAllowedForSubqueries</B>
		/// 
		/// <p>Value: Subqueries do not support CTE collections</p>
		/// </summary>		
		public const string CreatingCTEIsNotAllowedForSubqueries = "Fenvolin_CTE_CreatingCTEIsNotAllowedForSubqueries";
		
		/// <summary>
		/// Constant <B>CTEForSubquery</B>
		/// 
		/// <p>Value: CTE{0}Subquery{1}</p>
		/// </summary>		
		public const string CTEForSubquery = "Fenvolin_CTE_CTEForSubquery";
		
		/// <summary>
		/// Constant <B>ThisItemDoesNotExistsInTheColection</B>
		/// 
		/// <p>Value: The requested object is not a member of this collection.</p>
		/// </summary>		
		public const string ThisItemDoesNotExistsInTheColection = "Fenvolin_CteCollection_ThisItemDoesNotExistsInTheColection";
		
		/// <summary>
		/// Constant <B>ElementNotFound</B>
		/// 
		/// <p>Value: Element {0} is not found</p>
		/// </summary>		
		public const string ElementNotFound = "Fenvolin_CteCollection_ElementNotFound";
		
		/// <summary>
		/// Constant <B>CannotAddCTEFromADifferentQuery</B>
		/// 
		/// <p>Value: This CTE was created in a different query.</p>
		/// </summary>		
		public const string CannotAddCTEFromADifferentQuery = "Fenvolin_CteCollection_CannotAddCTEFromADifferentQuery";
		
		/// <summary>
		/// Constant <B>IsNotCTEAndIsntContainedInCTECollection</B>
		/// 
		/// <p>Value: When a CTE is added to a query definition, a reference to a CTE was found that is either not of CTTL type or it is of CTTL type but it is not currently contained in the CTE collection, which is not allowed.</p>
		/// </summary>		
		public const string IsNotCTEAndIsntContainedInCTECollection = "Fenvolin_CteCollection_ErrorAddingCTEAReferenceToCTEFoundWhichIsNotCTEBeingAddedAndIsntContainedInCTEInTheCollection";
		
		/// <summary>
		/// Constant <B>ARecursiveCTEQueryDefinitionCanReferenceItsCTEOnlyOnce</B>
		/// 
		/// <p>Value: The query definition of a recursive CTE can contain only 1 CTE source.</p>
		/// </summary>		
		public const string ARecursiveCTEQueryDefinitionCanReferenceItsCTEOnlyOnce = "Fenvolin_CteQueryDefinition_ARecursiveCTEQueryDefinitionCanReferenceItsCTEOnlyOnce";
		
		/// <summary>
		/// Constant <B>CannotRemoveTheOnlyAnchorDefinitionIfThereAreResursiveDefinitions</B>
		/// 
		/// <p>Value: A collection with recursive definitions must have an anchor definition. It can be removed only either after definitions or after the CTE itself.</p>
		/// </summary>		
		public const string CannotRemoveTheOnlyAnchorDefinitionIfThereAreResursiveDefinitions = "Fenvolin_CteQueryDefinitionCollection_CannotRemoveTheOnlyAnchorDefinitionIfThereAreResursiveDefinitions";
		
		/// <summary>
		/// Constant <B>CannotAddARecursiveDefinitionAsTheFirstQueryDefinitionOfTheACTE</B>
		/// 
		/// <p>Value: A CTE with recursive subqueries must contain the anchor subquery as the first subquery.</p>
		/// </summary>		
		public const string CannotAddARecursiveDefinitionAsTheFirstQueryDefinitionOfTheACTE = "Fenvolin_CteQueryDefinitionCollection_CannotAddARecursiveDefinitionAsTheFirstQueryDefinitionOfTheACTE";
		
		/// <summary>
		/// Constant <B>CannotAddARecursiveDefinitionBeforeAnAnchorDefinition</B>
		/// 
		/// <p>Value: A CTE with recursive subqueries must contain the anchor subquery defined as the first subquery.</p>
		/// </summary>		
		public const string CannotAddARecursiveDefinitionBeforeAnAnchorDefinition = "Fenvolin_CteQueryDefinitionCollection_CannotAddARecursiveDefinitionBeforeAnAnchorDefinition";
		
		/// <summary>
		/// Constant <B>CannotAddAnAnchorDefinitionAfterARecursiveDefinition</B>
		/// 
		/// <p>Value: A collection of recursive definitions may contain only 1 anchor definition, which must be defined as the first definition.</p>
		/// </summary>		
		public const string CannotAddAnAnchorDefinitionAfterARecursiveDefinition = "Fenvolin_CteQueryDefinitionCollection_CannotAddAnAnchorDefinitionAfterARecursiveDefinition";
		
		/// <summary>
		/// Constant <B>InvalidQueryDefinitionItsOwnerCTEIsNotTheCollectionsCTE</B>
		/// 
		/// <p>Value: A query definition cannot be added to a subquery or to a definition collection requiring it to be a member of another CTE.</p>
		/// </summary>		
		public const string InvalidQueryDefinitionItsOwnerCTEIsNotTheCollectionsCTE = "Fenvolin_CteQueryDefinitionCollection_InvalidQueryDefinitionItsOwnerCTEIsNotTheCollectionsCTE";
		
		/// <summary>
		/// Constant <B>TheTypeDoesNotInheritFrom</B>
		/// 
		/// <p>Value: Type {0} is not derived from {1}</p>
		/// </summary>		
		public const string TheTypeDoesNotInheritFrom = "Fenvolin_DataSourceBase_TheTypeDoesNotInheritFrom";
		
		/// <summary>
		/// Constant <B>ValueNotSet</B>
		/// 
		/// <p>Value: Parameter value is not defined</p>
		/// </summary>		
		public const string ValueNotSet = "Fenvolin_ParamValueProperty_ValueNotSet";
		
		/// <summary>
		/// Constant <B>ErrorInConverter</B>
		/// 
		/// <p>Value: Error in converter {0}</p>
		/// </summary>		
		public const string ErrorInConverter = "Fenvolin_ExpressionConverterBase_ErrorInConverter";
		
		/// <summary>
		/// Constant <B>TheCollectionIsReadonly</B>
		/// 
		/// <p>Value: The collection is read-only</p>
		/// </summary>		
		public const string TheCollectionIsReadonly = "Fenvolin_ReadOnlyCollection_TheCollectionIsReadonly";
		
		/// <summary>
		/// Constant <B>MultidimensionalArraysAreNotSupported</B>
		/// 
		/// <p>Value: Multidimensional colllections are not supported</p>
		/// </summary>		
		public const string MultidimensionalArraysAreNotSupported = "Fenvolin_ReadOnlyCollection_MultidimensionalArraysAreNotSupported";
		
		/// <summary>
		/// Constant <B>LowerBoundOfTheArrayMustBeZero</B>
		/// 
		/// <p>Value: The lower limit of the collection must be equal to 0</p>
		/// </summary>		
		public const string LowerBoundOfTheArrayMustBeZero = "Fenvolin_ReadOnlyCollection_LowerBoundOfTheArrayMustBeZero";
		
		/// <summary>
		/// Constant <B>ArrayIndexMustBeANonnegativeNumber</B>
		/// 
		/// <p>Value: Collection index must not be a negative number</p>
		/// </summary>		
		public const string ArrayIndexMustBeANonnegativeNumber = "Fenvolin_ReadOnlyCollection_ArrayIndexMustBeANonnegativeNumber";
		
		/// <summary>
		/// Constant <B>NotEnoughSpaceFromIndexToTheEndOfTheDestinationArray</B>
		/// 
		/// <p>Value: Insufficient free space from the index to the end of the destination collection</p>
		/// </summary>		
		public const string NotEnoughSpaceFromIndexToTheEndOfTheDestinationArray = "Fenvolin_ReadOnlyCollection_NotEnoughSpaceFromIndexToTheEndOfTheDestinationArray";
		
		/// <summary>
		/// Constant <B>InvalidArrayType</B>
		/// 
		/// <p>Value: Invalid collection type</p>
		/// </summary>		
		public const string InvalidArrayType = "Fenvolin_ReadOnlyCollection_InvalidArrayType";
		
		/// <summary>
		/// Constant <B>VerificationFailedNoSignatureWasFoundInTheDocument</B>
		/// 
		/// <p>Value: Verification failed: no signature was found in the document</p>
		/// </summary>		
		public const string VerificationFailedNoSignatureWasFoundInTheDocument = "Fenvolin_LicenseBase_VerificationFailedNoSignatureWasFoundInTheDocument";
		
		/// <summary>
		/// Constant <B>VerificationFailedMoreThatOneSignatureWasFoundForTheDocument</B>
		/// 
		/// <p>Value: Verification error: more than one signature is found in the document</p>
		/// </summary>		
		public const string VerificationFailedMoreThatOneSignatureWasFoundForTheDocument = "Fenvolin_LicenseBase_VerificationFailedMoreThatOneSignatureWasFoundForTheDocument";
		
		/// <summary>
		/// Constant <B>CTEHasBeenDeletedFromTheQuery</B>
		/// 
		/// <p>Value: This CTE table has been removed from the request. Cannot add a request source to its request definition.</p>
		/// </summary>		
		public const string CTEHasBeenDeletedFromTheQuery = "Fenvolin_QueryBuilder_CTEHasBeenDeletedFromTheQueryAddingASourceToItsQueryDefinitionIsNotAllowed";
		
		/// <summary>
		/// Constant <B>CTEHasBeenDeletedFromTheOwner</B>
		/// 
		/// <p>Value: This CTE table definition has been removed from the definition collection of the owner CTE table. Cannot add a request source to this request definition.</p>
		/// </summary>		
		public const string CTEHasBeenDeletedFromTheOwner = "Fenvolin_QueryBuilder_CTEQueryDefinitionHasBeenDeletedFromTheDefinitionCollectionOfTheOwnerCTEAddingASourceToSuchAQueryDefinitionIsNotAllowed";
		
		/// <summary>
		/// Constant <B>CannotClearTheSourceCollectionOfCTEFollowingRecusiveDefinition</B>
		/// 
		/// <p>Value: Cannot clear the sources collection of the definition of the following recursive CTE</p>
		/// </summary>		
		public const string CannotClearTheSourceCollectionOfCTEFollowingRecusiveDefinition = "Fenvolin_QueryBuilder_CannotClearTheSourceCollectionOfACTEQueryDefinitionFollowingARecusiveDefinition";
		
		/// <summary>
		/// Constant <B>CannotAddASubqueryToARecursiveCTEQueryDefinition</B>
		/// 
		/// <p>Value: Cannot add a sub-query to the query definition of this recursive CTE</p>
		/// </summary>		
		public const string CannotAddASubqueryToARecursiveCTEQueryDefinition = "Fenvolin_QueryBuilder_CannotAddASubqueryToARecursiveCTEQueryDefinition";
		
		/// <summary>
		/// Constant <B>OnlyARecursiveCTEMayBeAddedToANonrecursiveCTE</B>
		/// 
		/// <p>Value: Only a CTE table source, which is a recursive CTE, can be added to the query definition of this non-recursive CTE</p>
		/// </summary>		
		public const string OnlyARecursiveCTEMayBeAddedToANonrecursiveCTE = "Fenvolin_QueryBuilder_OnlyARecursiveCTESourceMayBeAddedToANonrecursiveCTEQueryDefinitionFollowingARecursiveDefinition";
		
		/// <summary>
		/// Constant <B>CannotAddARecursiveCTESourceToASubquery</B>
		/// 
		/// <p>Value: Cannot add a recursive source of CTE as a subquery to a query definition of another CTE table</p>
		/// </summary>		
		public const string CannotAddARecursiveCTESourceToASubquery = "Fenvolin_QueryBuilder_CannotAddARecursiveCTESourceToASubquery";
		
		/// <summary>
		/// Constant <B>CannotAddARecursiveCTESourceToACTEQueryDefinitionThatContainsASubquery</B>
		/// 
		/// <p>Value: Cannot add a recursive source of CTE to a query definition of a CTE which already contains a source CTE that is an inner query</p>
		/// </summary>		
		public const string CannotAddARecursiveCTESourceToACTEQueryDefinitionThatContainsASubquery = "Fenvolin_QueryBuilder_CannotAddARecursiveCTESourceToACTEQueryDefinitionThatContainsASubquery";
		
		/// <summary>
		/// Constant <B>CannotAddARecursiveCTESourceToARecursiveCTEQueryDefinition</B>
		/// 
		/// <p>Value: Cannot add a recursive source of CTE to a query definition of another CTE table</p>
		/// </summary>		
		public const string CannotAddARecursiveCTESourceToARecursiveCTEQueryDefinition = "Fenvolin_QueryBuilder_CannotAddARecursiveCTESourceToARecursiveCTEQueryDefinition";
		
		/// <summary>
		/// Constant <B>SourceCTEMustBeLocatedAfterCTEInTheMainCTE</B>
		/// 
		/// <p>Value: Invalid CTE table: definitions of the CTE table cannot refer to the query source CTE before defining that CTE in the main query</p>
		/// </summary>		
		public const string SourceCTEMustBeLocatedAfterCTEInTheMainCTE = "Fenvolin_QueryBuilder_InvalidCTETheSourceCTEOfTheQueryDefinitionMustBeLocatedAfterTheDefinintionsCTEInTheMainQueryCTECollection";
		
		/// <summary>
		/// Constant <B>CannotAddARecursiveCTEToCTELocatedBeforeAnchorDefinition</B>
		/// 
		/// <p>Value: Cannot add a recursive source of CTE to a query definition of a CTE table located before an anchor definition</p>
		/// </summary>		
		public const string CannotAddARecursiveCTEToCTELocatedBeforeAnchorDefinition = "Fenvolin_QueryBuilder_CannotAddARecursiveCTESourceToACTEQueryDefinitionLocatedBeforeAnAnchorDefinition";
		
		/// <summary>
		/// Constant <B>CannotRemoveRecursiveCTEFromCTELocatedAfterRecursiveDefinition</B>
		/// 
		/// <p>Value: Cannot delete CTE table to which recursive definition refers, since it is located after an anchor definition</p>
		/// </summary>		
		public const string CannotRemoveRecursiveCTEFromCTELocatedAfterRecursiveDefinition = "Fenvolin_QueryBuilder_CannotRemoveARecursiveCTESourceFromACTEQueryDefinitionLocatedAfterARecursiveDefinition";
		
		/// <summary>
		/// Constant <B>OperationIsSupportedForSubqueriesOnly</B>
		/// 
		/// <p>Value: This operation is only supported for sub-queries</p>
		/// </summary>		
		public const string OperationIsSupportedForSubqueriesOnly = "Fenvolin_QueryBuilder_OperationIsSupportedForSubqueriesOnly";
		
		/// <summary>
		/// Constant <B>ASubqueryCannotBeAddedToARecursiveCTEQueryDefinition</B>
		/// 
		/// <p>Value: Cannot add a subquery to a recursive CTE table</p>
		/// </summary>		
		public const string ASubqueryCannotBeAddedToARecursiveCTEQueryDefinition = "Fenvolin_QueryBuilder_ASubqueryCannotBeAddedToARecursiveCTEQueryDefinition";
		
		/// <summary>
		/// Constant <B>ParameterDoesNotExistInTheMainQuerysParameterCollection</B>
		/// 
		/// <p>Value: The main query does not contain the parameter {0}</p>
		/// </summary>		
		public const string ParameterDoesNotExistInTheMainQuerysParameterCollection = "Fenvolin_QueryBuilder_ParameterDoesNotExistInTheMainQuerysParameterCollection";
		
		/// <summary>
		/// Constant <B>TheSourceOfTheFieldToSortByDoesNotBelongToTheQuery</B>
		/// 
		/// <p>Value: The source of the field for sorting does not belong to the request.</p>
		/// </summary>		
		public const string TheSourceOfTheFieldToSortByDoesNotBelongToTheQuery = "Fenvolin_QueryBuilder_TheSourceOfTheFieldToSortByDoesNotBelongToTheQuery";
		
		/// <summary>
		/// Constant <B>ParametersPropertyIsSupportedForMasterQueriesOnly</B>
		/// 
		/// <p>Value: The parameters of the request cannot be changed. The Parameters set is supported for the main request.</p>
		/// </summary>		
		public const string ParametersPropertyIsSupportedForMasterQueriesOnly = "Fenvolin_QueryBuilder_ParametersPropertyIsSupportedForMasterQueriesOnly";
		
		/// <summary>
		/// Constant <B>TempTablesPropertyIsSupportedForMasterQueriesOnly</B>
		/// 
		/// <p>Value: The temporary tables cannot be changed. Temporary tables property is supported for the main query.</p>
		/// </summary>		
		public const string TempTablesPropertyIsSupportedForMasterQueriesOnly = "Fenvolin_QueryBuilder_TempTablesPropertyIsSupportedForMasterQueriesOnly";
		
		/// <summary>
		/// Constant <B>OnlyAMasterQueryCanBeClonedOrAssignedTo</B>
		/// 
		/// <p>Value: Only the main query can be replicated or appropriated</p>
		/// </summary>		
		public const string OnlyAMasterQueryCanBeClonedOrAssignedTo = "Fenvolin_QueryBuilder_OnlyAMasterQueryCanBeClonedOrAssignedTo";
		
		/// <summary>
		/// Constant <B>CannotCloneMainQueryTheOrderOfQueryDefinitionsIsInvalidInSomeCTEs</B>
		/// 
		/// <p>Value: The main query cannot be replicated. The order of the request definitions in some CTE tables is not valid.</p>
		/// </summary>		
		public const string CannotCloneMainQueryTheOrderOfQueryDefinitionsIsInvalidInSomeCTEs = "Fenvolin_QueryBuilder_CannotCloneMainQueryTheOrderOfQueryDefinitionsIsInvalidInSomeCTEs";
		
		/// <summary>
		/// Constant <B>ASubqueryCannotBeExecuted</B>
		/// 
		/// <p>Value: You cannot start a subquery</p>
		/// </summary>		
		public const string ASubqueryCannotBeExecuted = "Fenvolin_QueryBuilder_ASubqueryCannotBeExecuted";
		
		/// <summary>
		/// Constant <B>OnlyAMainQuerybutNotSubqueryOrCTEQueryDefinitionCanBeExecuted</B>
		/// 
		/// <p>Value: Only the basic, but not the subquery or definition request of the CTE table can be run</p>
		/// </summary>		
		public const string OnlyAMainQuerybutNotSubqueryOrCTEQueryDefinitionCanBeExecuted = "Fenvolin_QueryBuilder_OnlyAMainQuerybutNotSubqueryOrCTEQueryDefinitionCanBeExecuted";
		
		/// <summary>
		/// Constant <B>CannotCloneMainQueryOrderOfQueryDefinitionsIsInvalidInSomeCTEs</B>
		/// 
		/// <p>Value: The main query cannot be cloned. The order of the request definitions in some CTE tables is not valid.</p>
		/// </summary>		
		public const string CannotCloneMainQueryOrderOfQueryDefinitionsIsInvalidInSomeCTEs = "Fenvolin_QueryBuilder_CannotCloneMainQueryOrderOfQueryDefinitionsIsInvalidInSomeCTEs";
		
		/// <summary>
		/// Constant <B>ASubqueryCannotHaveACTECollection</B>
		/// 
		/// <p>Value: A subquery cannot contain a collection of CTEs</p>
		/// </summary>		
		public const string ASubqueryCannotHaveACTECollection = "Fenvolin_QueryBuilder_ASubqueryCannotHaveACTECollection";
		
		/// <summary>
		/// Constant <B>CannotBuildJoinTreeInvalidJoinSetTryChangingTypesOfSomeJoins</B>
		/// 
		/// <p>Value: Unable to build a tree of connections. Check the set of connections, try to change the join types.</p>
		/// </summary>		
		public const string CannotBuildJoinTreeInvalidJoinSetTryChangingTypesOfSomeJoins = "Fenvolin_QueryBuilderJoinTree_CannotBuildJoinTreeInvalidJoinSetTryChangingTypesOfSomeJoins";
		
		/// <summary>
		/// Constant <B>ExecutorIdentifierNotSet</B>
		/// 
		/// <p>Value: The identifier of the performer is not specified.</p>
		/// </summary>		
		public const string ExecutorIdentifierNotSet = "Fenvolin_Tasks_ExecutorIdentifierNotSet";
		
		/// <summary>
		/// Constant <B>OnedimensionalArraysAreAllowedOnly</B>
		/// 
		/// <p>Value: Only one-dimensional arrays are allowed.</p>
		/// </summary>		
		public const string OnedimensionalArraysAreAllowedOnly = "Fenvolin_XmlInfo_OnedimensionalArraysAreAllowedOnly";
		
		/// <summary>
		/// Constant <B>ZerobasedArraysAreAllowedOnly</B>
		/// 
		/// <p>Value: Only zero-based arrays are allowed.</p>
		/// </summary>		
		public const string ZerobasedArraysAreAllowedOnly = "Fenvolin_XmlInfo_ZerobasedArraysAreAllowedOnly";
		
		/// <summary>
		/// Constant <B>ExcelTemplateNotSet</B>
		/// 
		/// <p>Value: Excel report template is not specified</p>
		/// </summary>		
		public const string ExcelTemplateNotSet = "Fenvolin_ReportTemplates_ExcelTemplateNotSet";
		
		/// <summary>
		/// Constant <B>CannotConvertPropertyTypeToDatabaseType</B>
		/// 
		/// <p>Value: Causing {0} the conversion of a variable of the type {1} to a database type was incorrect.</p>
		/// </summary>		
		public const string CannotConvertPropertyTypeToDatabaseType = "Fenvolin_StoredProcedureBase_CannotConvertPropertyTypeToDatabaseType";
		
		/// <summary>
		/// Constant <B>ASourceSubqueryCannotBeConvertedToAGeneralExpression</B>
		/// 
		/// <p>Value: Unable to get a generalized expression from a subquery query source.</p>
		/// </summary>		
		public const string ASourceSubqueryCannotBeConvertedToAGeneralExpression = "Fenvolin_GeneralExpression_ASourceSubqueryCannotBeConvertedToAGeneralGeneralExpression";
		
		/// <summary>
		/// Constant <B>CannotCastTypeToGeneralExpression</B>
		/// 
		/// <p>Value: Unable to get the generalization of the expression from the argument of the type.</p>
		/// </summary>		
		public const string CannotCastTypeToGeneralExpression = "Fenvolin_GeneralExpression_CannotCastTypeToGeneralExpression";
		
		/// <summary>
		/// Constant <B>CannotDeterminePrecedenceForTheType</B>
		/// 
		/// <p>Value: It is not possible to determine the scope of the operation for the argument of the type.</p>
		/// </summary>		
		public const string CannotDeterminePrecedenceForTheType = "Fenvolin_GeneralExpression_CannotDeterminePrecedenceForTheType";
		
		/// <summary>
		/// Constant <B>ConvertingToDateTimeIsNotImplemented</B>
		/// 
		/// <p>Value: The function of converting to date / time has not been implemented.</p>
		/// </summary>		
		[Obsolete]
		public const string ConvertingToDateTimeIsNotImplemented = "Fenvolin_GeneralExpression_ConvertingToDateTimeIsNotImplemented";
		
		/// <summary>
		/// Constant <B>ExpressionTypeIsNotSupportedInCastNode</B>
		/// 
		/// <p>Value: The type of expression is not supported in the Cast node.</p>
		/// </summary>		
		public const string ExpressionTypeIsNotSupportedInCastNode = "Fenvolin_GeneralExpression_ExpressionTypeIsNotSupportedInCastNode";
		
		/// <summary>
		/// Constant <B>ArrayOfWhenExpressionsMustContainOneOrMoreElements</B>
		/// 
		/// <p>Value: The array of WHEN expressions cannot be empty (should contain one or more elements).</p>
		/// </summary>		
		public const string ArrayOfWhenExpressionsMustContainOneOrMoreElements = "Fenvolin_GeneralExpression_ArrayOfWhenExpressionsMustContainOneOrMoreElements";
		
		/// <summary>
		/// Constant <B>ArrayOfResultsMustBeEqualLengthWithTheArrayOfWhenExpressionsOrOneElementLonger</B>
		/// 
		/// <p>Value: The size of the array of results must be equal to the size of the array of expressions WHEN or 1 element more.</p>
		/// </summary>		
		public const string ArrayOfResultsMustBeEqualLengthWithTheArrayOfWhenExpressionsOrOneElementLonger = "Fenvolin_GeneralExpression_ArrayOfResultsMustBeOfEqualLengthWithTheArrayOfWhenExpressionsOrOneElementLonger";
		
		/// <summary>
		/// Constant <B>ArrayOfConditionsMustContainOneOrMoreElements</B>
		/// 
		/// <p>Value: The array of conditions cannot be empty (should contain one or more elements).</p>
		/// </summary>		
		public const string ArrayOfConditionsMustContainOneOrMoreElements = "Fenvolin_GeneralExpression_ArrayOfConditionsMustContainOneOrMoreElements";
		
		/// <summary>
		/// Constant <B>AllConditionsMustBeNonempty</B>
		/// 
		/// <p>Value: All terms must be non-zero.</p>
		/// </summary>		
		public const string AllConditionsMustBeNonempty = "Fenvolin_GeneralExpression_AllConditionsMustBeNonempty";
		
		/// <summary>
		/// Constant <B>ArrayOfResultsMustBeOfEqualLengthWithTheArrayOfConditionsOrOneElementLonger</B>
		/// 
		/// <p>Value: The size of the array of results must be equal to the size of the array of conditions or 1 element more.</p>
		/// </summary>		
		public const string ArrayOfResultsMustBeOfEqualLengthWithTheArrayOfConditionsOrOneElementLonger = "Fenvolin_GeneralExpression_ArrayOfResultsMustBeOfEqualLengthWithTheArrayOfConditionsOrOneElementLonger";
		
		/// <summary>
		/// Constant <B>ErrorCloningCteSourceCTENamedNotFound</B>
		/// 
		/// <p>Value: Error cloning CTE source: CTE {0} named {1} not found.</p>
		/// </summary>		
		public const string ErrorCloningCteSourceCTENamedNotFound = "Fenvolin_SourceCollection_ErrorCloningCteSourceCTENamedNotFound";
		
		/// <summary>
		/// Constant <B>CannotGenerateAliasForASourceWhichHasUserdefinedAlias</B>
		/// 
		/// <p>Value: It is not possible to generate an alias for the source with a user-defined alias.</p>
		/// </summary>		
		public const string CannotGenerateAliasForASourceWhichHasUserdefinedAlias = "Fenvolin_SourceCollection_CannotGenerateAliasForASourceWhichHasUserdefinedAlias";
		
		/// <summary>
		/// Constant <B>SourceTypeIsInvalidMustBeASubclassOfDataSourceBase</B>
		/// 
		/// <p>Value: Type {0} is invalid: the query source must be inherited from the class {1}.</p>
		/// </summary>		
		public const string SourceTypeIsInvalidMustBeASubclassOfDataSourceBase = "Fenvolin_SourceCollection_SourceTypeIsInvalidMustBeASubclassOfDataSourceBase";
		
		/// <summary>
		/// Constant <B>QueryAlreadyContainsAParameterWithSuchNameButOfADifferentType</B>
		/// 
		/// <p>Value: The request already contains a parameter with this name, but of a different type than the type being added.</p>
		/// </summary>		
		public const string QueryAlreadyContainsAParameterWithSuchNameButOfADifferentType = "Fenvolin_SourceCollection_StoredProcedureCannotBeAddedQueryAlreadyContainsAParameterWithSuchNameButOfADifferentType";
		
		/// <summary>
		/// Constant <B>ASourceWithTheAliasAlreadyExistsInTheQuery</B>
		/// 
		/// <p>Value: A source with alias {0} already exists in the request.</p>
		/// </summary>		
		public const string ASourceWithTheAliasAlreadyExistsInTheQuery = "Fenvolin_SourceCollection_ASourceWithTheAliasAlreadyExistsInTheQuery";
		
		/// <summary>
		/// Constant <B>ParameterTypeIsUnknown</B>
		/// 
		/// <p>Value: Unknown request parameter type.</p>
		/// </summary>		
		public const string ParameterTypeIsUnknown = "Fenvolin_QueryParameters_ParameterTypeIsUnknown";
		
		/// <summary>
		/// Constant <B>ParameterTypeNotSuppoted</B>
		/// 
		/// <p>Value: The parameter type is not supported / Request parameter type not supported.</p>
		/// </summary>		
		public const string ParameterTypeNotSuppoted = "Fenvolin_QueryParameters_ParameterTypeNotSuppoted";
		
		/// <summary>
		/// Constant <B>ParameterTypeMismatch</B>
		/// 
		/// <p>Value: Parameter type mismatch: the expression contains parameters with the same name, but with different types.</p>
		/// </summary>		
		public const string ParameterTypeMismatch = "Fenvolin_ParamVisitor_ParameterTypeMismatchExpressionContainsParametersWithTheSameNameButWithDifferentTypes";
		
		/// <summary>
		/// Constant <B>ThisJoinTypeIsNotSupported</B>
		/// 
		/// <p>Value: This type of join is not supported / This type of junction is not supported</p>
		/// </summary>		
		public const string ThisJoinTypeIsNotSupported = "Fenvolin_JoinCondition_ThisJoinTypeIsNotSupported";
		
		/// <summary>
		/// Constant <B>InvalidFieldForJoinConditionFieldMustBelongToOneOfTheTwoJoinedTables</B>
		/// 
		/// <p>Value: Invalid field for connection expression: the field must belong to one of the two connected request sources.</p>
		/// </summary>		
		public const string InvalidFieldForJoinConditionFieldMustBelongToOneOfTheTwoJoinedTables = "Fenvolin_JoinCondition_InvalidFieldForJoinConditionFieldMustBelongToOneOfTheTwoJoinedTables";
		
		/// <summary>
		/// Constant <B>ThisConditionTypeIsNotSupported</B>
		/// 
		/// <p>Value: This type of compound expression is not supported.</p>
		/// </summary>		
		public const string ThisConditionTypeIsNotSupported = "Fenvolin_JoinCondition_ThisConditionTypeIsNotSupported";
		
		/// <summary>
		/// Constant <B>CTEDoesntBelongToTheMainQuery</B>
		/// 
		/// <p>Value: Invalid CTE source: the CTE table does not belong to the collection of CTE tables of the main query.</p>
		/// </summary>		
		public const string CTEDoesntBelongToTheMainQuery = "Fenvolin_SourceCollection_CTEDoesntBelongToTheMainQuery";
		
		/// <summary>
		/// Constant <B>InvalidTempTableSourceTheMasterQueryDoesntContainThisTemporaryTable</B>
		/// 
		/// <p>Value: Invalid temporary table source: the main query does not contain this temporary table.</p>
		/// </summary>		
		public const string InvalidTempTableSourceTheMasterQueryDoesntContainThisTemporaryTable = "Fenvolin_SourceCollection_InvalidTempTableSourceTheMasterQueryDoesntContainThisTemporaryTable";
		
		/// <summary>
		/// Constant <B>CannotAddATempTableToSourceOATempTableRemovedFromMasterQuery</B>
		/// 
		/// <p>Value: Cannot add a temporary table to the query source of a temporary table that has been removed from the main query.</p>
		/// </summary>		
		public const string CannotAddATempTableToSourceOATempTableRemovedFromMasterQuery = "Fenvolin_SourceCollection_CannotAddATempTableSourceToTheSourceQueryOfATempTableThatWasRemovedFromTheMasterQuery";
		
		/// <summary>
		/// Constant <B>TempTableMustBeDeclaredBeforeTheTempTableAssociatedWithThisQuery</B>
		/// 
		/// <p>Value: Invalid temporary table source: its source temporary table must be declared in the main query cutter earlier than this temporary table.</p>
		/// </summary>		
		public const string TempTableMustBeDeclaredBeforeTheTempTableAssociatedWithThisQuery = "Fenvolin_SourceCollection_InvalidTempTableSourceItsTempTableMustBeDeclaredBeforeTheTempTableAssociatedWithThisQuerymustOccurEarlierInTheMasterQuerysTempTableCollection";
		
		/// <summary>
		/// Constant <B>JoinSourcesQueryIsInvalid</B>
		/// 
		/// <p>Value: Invalid values of the query property sources for the connection.</p>
		/// </summary>		
		public const string JoinSourcesQueryIsInvalid = "Fenvolin_Join_JoinSourcesQueryIsInvalid";
		
		/// <summary>
		/// Constant <B>ObjectParametersForMaxLevelNotSet</B>
		/// 
		/// <p>Value: Parameters of the group the highest nesting level are not set</p>
		/// </summary>		
		public const string ObjectParametersForMaxLevelNotSet = "Fenvolin_ObjectTableParameters_ObjectParametersForMaxLevelNotSet";
		
		/// <summary>
		/// Constant <B>CannotAssignFilterExpressionAssignedValueIsNotAValidBizObjectListFilter</B>
		/// 
		/// <p>Value: The assigned value is not a valid lookup list filter.</p>
		/// </summary>		
		public const string CannotAssignFilterExpressionAssignedValueIsNotAValidBizObjectListFilter = "Fenvolin_Filters_CannotAssignFilterExpressionAssignedValueIsNotAValidBizObjectListFilter";
		
		/// <summary>
		/// Constant <B>InvalidFolderValue</B>
		/// 
		/// <p>Value: Invalid group value / Value of invalid group</p>
		/// </summary>		
		public const string InvalidFolderValue = "Fenvolin_InvalidClassifierValue_InvalidFolderValue";
		
		/// <summary>
		/// Constant <B>ReportIdentifierValueNotValid</B>
		/// 
		/// <p>Value: The report identifier value is invalid</p>
		/// </summary>		
		public const string ReportIdentifierValueNotValid = "Fenvolin_ExecExcelReport_ReportIdentifierValueNotValid";
		
		/// <summary>
		/// Constant <B>FileNotExists</B>
		/// 
		/// <p>Value: File does not exist</p>
		/// </summary>		
		public const string FileNotExists = "Fenvolin_ExecExcelReport_FileNotExists";
		
		/// <summary>
		/// Constant <B>TemplateIdentifierValueNotValid</B>
		/// 
		/// <p>Value: The value of the template identifier is invalid</p>
		/// </summary>		
		public const string TemplateIdentifierValueNotValid = "Fenvolin_ExecExcelReport_TemplateIdentifierValueNotValid";
		
		/// <summary>
		/// Constant <B>BlankIdentifierValueNotValid</B>
		/// 
		/// <p>Value: The blank identifier value is invalid</p>
		/// </summary>		
		public const string BlankIdentifierValueNotValid = "Fenvolin_ExecExcelReport_BlankIdentifierValueNotValid";
		
		/// <summary>
		/// Constant <B>DocumentSetIdentifierValueNotValid</B>
		/// 
		/// <p>Value: The value of the document set identifier is invalid</p>
		/// </summary>		
		public const string DocumentSetIdentifierValueNotValid = "Fenvolin_ExecExcelReport_DocumentSetIdentifierValueNotValid";
		
		/// <summary>
		/// Constant <B>ReportFileNotFound</B>
		/// 
		/// <p>Value: The report file is not found</p>
		/// </summary>		
		public const string ReportFileNotFound = "Fenvolin_ExecExcelReport_ReportFileNotFound";
		
		/// <summary>
		/// Constant <B>UnableToDeserializeParameterOfTheType</B>
		/// 
		/// <p>Value: Cannot deserialize the {0} parameter of the type {1}</p>
		/// </summary>		
		public const string UnableToDeserializeParameterOfTheType = "Fenvolin_QueryParameter_UnableToDeserializeParameterOfTheType";
		
		/// <summary>
		/// Constant <B>WarehouseIdentifierNotSet</B>
		/// 
		/// <p>Value: The warehouse identifier is not specified</p>
		/// </summary>		
		public const string WarehouseIdentifierNotSet = "Fenvolin_RegistrationCards_WarehouseIdentifierNotSet";
		
		/// <summary>
		/// Constant <B>TempTableNotFound</B>
		/// 
		/// <p>Value: Temporary table not found</p>
		/// </summary>		
		public const string TempTableNotFound = "Fenvolin_TempTableCollection_TempTableNotFound";
		
		/// <summary>
		/// Constant <B>CannotRemoveTheTempTableItIsReferencedByAnotherTempTablesSourceQuery</B>
		/// 
		/// <p>Value: Unable to delete a temporary table. It is referenced by another temporary table request source.</p>
		/// </summary>		
		public const string CannotRemoveTheTempTableItIsReferencedByAnotherTempTablesSourceQuery = "Fenvolin_TempTableCollection_CannotRemoveTheTempTableItIsReferencedByAnotherTempTablesSourceQuery";
		
		/// <summary>
		/// Constant <B>CannotRemoveTheTempTableItIsReferencedByTheMasterQuery</B>
		/// 
		/// <p>Value: Unable to delete a temporary table. It is referenced by the main query.</p>
		/// </summary>		
		public const string CannotRemoveTheTempTableItIsReferencedByTheMasterQuery = "Fenvolin_TempTableCollection_CannotRemoveTheTempTableItIsReferencedByTheMasterQuery";
		
		/// <summary>
		/// Constant <B>CannotInsertTempTableToThisLocation</B>
		/// 
		/// <p>Value: Unable to insert a temporary table at this location, as it will contain a reference to a temporary table positioned later in the collection</p>
		/// </summary>		
		public const string CannotInsertTempTableToThisLocation = "Fenvolin_TempTableCollection_CannotInsertTheTempTableToThisLocationItWouldReferenceATempTablePositionedLaterInTheCollection";
		
		/// <summary>
		/// Constant <B>CannotClearTheTemTableCollectionATempTableIsReferencedInTheMasterQuery</B>
		/// 
		/// <p>Value: Unable to clear the temporary table collection; one of the temporary tables is referenced in the main query.</p>
		/// </summary>		
		public const string CannotClearTheTemTableCollectionATempTableIsReferencedInTheMasterQuery = "Fenvolin_TempTableCollection_CannotClearTheTemTableCollectionATempTableIsReferencedInTheMasterQuery";
		
		/// <summary>
		/// Constant <B>TempTableAlreadyExistsInTheCollection</B>
		/// 
		/// <p>Value: Temp table already exists in the collection</p>
		/// </summary>		
		public const string TempTableAlreadyExistsInTheCollection = "Fenvolin_TempTableCollection_TempTableAlreadyExistsInTheCollection";
		
		/// <summary>
		/// Constant <B>TheTempTableBelongsToADifferentMasterQuery</B>
		/// 
		/// <p>Value: The temporary table belongs to a different main query.</p>
		/// </summary>		
		public const string TheTempTableBelongsToADifferentMasterQuery = "Fenvolin_TempTableCollection_TheTempTableBelongsToADifferentMasterQuery";
		
		/// <summary>
		/// Constant <B>TempTablesSourceQueryReferencesANonexistentTempTable</B>
		/// 
		/// <p>Value: The temporary table of the source request refers to a non-existent temporary table.</p>
		/// </summary>		
		public const string TempTablesSourceQueryReferencesANonexistentTempTable = "Fenvolin_TempTableCollection_TempTablesSourceQueryReferencesANonexistentTempTable";
		
		/// <summary>
		/// Constant <B>CouldNotConvertTheTypeToString</B>
		/// 
		/// <p>Value: Failed to convert the type {0} to a string.</p>
		/// </summary>		
		public const string CouldNotConvertTheTypeToString = "Fenvolin_ExpressionToStringConverter_CouldNotConvertTheTypeToString";
		
		/// <summary>
		/// Constant <B>TempTableIndexNotFound</B>
		/// 
		/// <p>Value: Index temporary table {0} is not found.</p>
		/// </summary>		
		public const string TempTableIndexNotFound = "Fenvolin_TempTableIndexCollection_TempTableIndexNotFound";
		
		/// <summary>
		/// Constant <B>TempTableIndexWithThisNameAlreadyExistsInTheCollection</B>
		/// 
		/// <p>Value: Temporary table index named {0} already exists in the table index collection.</p>
		/// </summary>		
		public const string TempTableIndexWithThisNameAlreadyExistsInTheCollection = "Fenvolin_TempTableIndexCollection_TempTableIndexWithThisNameAlreadyExistsInTheCollection";
		
		/// <summary>
		/// Constant <B>AFieldProvidedForIndexIsInvalid</B>
		/// 
		/// <p>Value: Invalid field provided for the index: this temp table does not contain this field.</p>
		/// </summary>		
		public const string AFieldProvidedForIndexIsInvalid = "Fenvolin_TempTableIndexCollection_AFieldProvidedForIndexIsInvalid";
		
		/// <summary>
		/// Constant <B>CannotAddAQueryFieldWithSuchAliasAFieldNamedAlreadyExistsInTheCollection</B>
		/// 
		/// <p>Value: Can not add a request field with the specified alias because a field named {0} already exists in the collection.</p>
		/// </summary>		
		public const string CannotAddAQueryFieldWithSuchAliasAFieldNamedAlreadyExistsInTheCollection = "Fenvolin_QueryFieldCollection_CannotAddAQueryFieldWithSuchAliasAFieldNamedAlreadyExistsInTheCollection";
		
		/// <summary>
		/// Constant <B>ArgumentCannotBeNull</B>
		/// 
		/// <p>Value: The argument cannot be empty / given parameter cannot have null value</p>
		/// </summary>		
		public const string ArgumentCannotBeNull = "Fenvolin_QueryFieldCollection_ArgumentCannotBeNull";
		
		/// <summary>
		/// Constant <B>ArgumentTypeNotSupported</B>
		/// 
		/// <p>Value: The argument type is not supported</p>
		/// </summary>		
		public const string ArgumentTypeNotSupported = "Fenvolin_QueryFieldCollection_ArgumentTypeNotSupported";
		
		/// <summary>
		/// Constant <B>UnableToRemoveThisParameterFromTheCollectionTheParameterIsUsedInTheQuery</B>
		/// 
		/// <p>Value: Unable to remove this parameter from the collection; this parameter is used in the request.</p>
		/// </summary>		
		public const string UnableToRemoveThisParameterFromTheCollectionTheParameterIsUsedInTheQuery = "Fenvolin_ParameterCollection_UnableToRemoveThisParameterFromTheCollectionTheParameterIsUsedInTheQuery";
		
		/// <summary>
		/// Constant <B>UnableToClearParameterCollectionSomeParametersAreUsedInTheQuery</B>
		/// 
		/// <p>Value: Unable to clear the request parameter collection, as some of the parameters are used within.</p>
		/// </summary>		
		public const string UnableToClearParameterCollectionSomeParametersAreUsedInTheQuery = "Fenvolin_ParameterCollection_UnableToClearParameterCollectionSomeParametersAreUsedInTheQuery";
		
		/// <summary>
		/// Constant <B>ParameterNameCannotBeEmpty</B>
		/// 
		/// <p>Value: The name of the parameter cannot be empty.</p>
		/// </summary>		
		public const string ParameterNameCannotBeEmpty = "Fenvolin_ParameterCollection_ParameterNameCannotBeEmpty";
		
		/// <summary>
		/// Constant <B>ThisParameterAlreadyExistsInTheCollection</B>
		/// 
		/// <p>Value: This parameter already exists in the collection</p>
		/// </summary>		
		public const string ThisParameterAlreadyExistsInTheCollection = "Fenvolin_ParameterCollection_ThisParameterAlreadyExistsInTheCollection";
		
		/// <summary>
		/// Constant <B>ParameterWithThisNameAlreadyExistsInTheCollection</B>
		/// 
		/// <p>Value: Parameter with the name {0} already exists in the collection.</p>
		/// </summary>		
		public const string ParameterWithThisNameAlreadyExistsInTheCollection = "Fenvolin_ParameterCollection_ParameterWithThisNameAlreadyExistsInTheCollection";
		
		/// <summary>
		/// Constant <B>TheParameterCannotBeAddedToTheCollectionItWasCreatedForADifferentQuery</B>
		/// 
		/// <p>Value: Unable to add this parameter to the collection, it was created for another request.</p>
		/// </summary>		
		public const string TheParameterCannotBeAddedToTheCollectionItWasCreatedForADifferentQuery = "Fenvolin_ParameterCollection_TheParameterCannotBeAddedToTheCollectionItWasCreatedForADifferentQuery";
		
		/// <summary>
		/// Constant <B>InvalidArgumentType</B>
		/// 
		/// <p>Value: Invalid argument type - value must be QueryParameter / Invalid argument type - parameter value must be QueryParameter type</p>
		/// </summary>		
		public const string InvalidArgumentType = "Fenvolin_ParameterCollection_InvalidArgumentType";
		
		/// <summary>
		/// Constant <B>FieldNotFound</B>
		/// 
		/// <p>Value: Field {0} not found in the source {1}</p>
		/// </summary>		
		public const string FieldNotFound = "Fenvolin_TempTableSource_FieldNotFound";
		
		/// <summary>
		/// Constant <B>NotConnected</B>
		/// 
		/// <p>Value: The connection to the database is not established.</p>
		/// </summary>		
		public const string NotConnected = "Fenvolin_Application_NotConnected";
		
		/// <summary>
		/// Constant <B>FilePath</B>
		/// 
		/// <p>Value: File path</p>
		/// </summary>		
		public const string FilePath = "Fenvolin_ApplicationProperties_FilePath";
		
		/// <summary>
		/// Constant <B>TempPath</B>
		/// 
		/// <p>Value: Temporary files directory</p>
		/// </summary>		
		public const string TempPath = "Fenvolin_ApplicationProperties_TempPath";
		
		/// <summary>
		/// Constant <B>Culture</B>
		/// 
		/// <p>Value: Regional</p>
		/// </summary>		
		public const string Culture = "Fenvolin_ApplicationProperties_Culture";
		
		/// <summary>
		/// Constant <B>ApplicationRequiersUpdateSeveralFiles</B>
		/// 
		/// <p>Value: The application requires a conventional update of several files:</p>
		/// </summary>		
		public const string ApplicationRequiersUpdateSeveralFiles = "Fenvolin_ApplicationRequiersUpdateSeveralFiles";
		
		/// <summary>
		/// Constant <B>InvalidFolderName</B>
		/// 
		/// <p>Value: Invalid folder name: folder with name {0} not found</p>
		/// </summary>		
		public const string InvalidFolderName = "Fenvolin_InvalidFolderName";
		
		/// <summary>
		/// Constant <B>InvalidFileName</B>
		/// 
		/// <p>Value: Invalid file path: File not found</p>
		/// </summary>		
		public const string InvalidFileName = "Fenvolin_InvalidFileName";
		
		/// <summary>
		/// Constant <B>FileOwnerID</B>
		/// 
		/// <p>Value: Owner of the file</p>
		/// </summary>		
		public const string FileOwnerID = "Fenvolin_LinkedFiles_FileOwnerID";
		
		/// <summary>
		/// Constant <B>FileOwnerIdentifier</B>
		/// 
		/// <p>Value: Identifier of the file owner</p>
		/// </summary>		
		public const string FileOwnerIdentifier = "Fenvolin_LinkedFiles_FileOwnerIdentifier";
		
		/// <summary>
		/// Constant <B>DeadlockOccurredTryToSaveAgain</B>
		/// 
		/// <p>Value: During data writing the process of inter-blocking occurred. Repeat the data writing.</p>
		/// </summary>		
		public const string DeadlockOccurredTryToSaveAgain = "Fenvolin_DeadlockOccurredTryToSaveAgain";
		
		/// <summary>
		/// Constant <B>ParameterFormType</B>
		/// 
		/// <p>Value: The type of parameter form</p>
		/// </summary>		
		public const string ParameterFormType = "Fenvolin_ReportTemplates_ParameterFormType";
		
		/// <summary>
		/// Constant <B>FailedToCreateMergedQueryInvalidMasterDetailFieldMappingEncountered</B>
		/// 
		/// <p>Value: Failed to create a consolidated request: invalid opening match field encountered {0} to details {1}.</p>
		/// </summary>		
		public const string FailedToCreateMergedQueryInvalidMasterDetailFieldMappingEncountered = "Fenvolin_FailedToCreateMergedQueryInvalidMasterDetailFieldMappingEncountered";
		
		/// <summary>
		/// Constant <B>Property_ReadOnly_AccessDenied</B>
		/// 
		/// <p>Value: Cannot access property {0} {1} because it is read-only</p>
		/// </summary>		
		public const string Property_ReadOnly_AccessDenied = "Fenvolin_Property_ReadOnly_AccessDenied";
		
		/// <summary>
		/// Constant <B>OwnerHierarchyItem</B>
		/// 
		/// <p>Value: Element of hierarchy lookup list</p>
		/// </summary>		
		public const string OwnerHierarchyItem = "Fenvolin_ObjectHierarchy_ObjectHierarchyItem";
		
		/// <summary>
		/// Constant <B>OwnerHierarchy</B>
		/// 
		/// <p>Value: Lookup list</p>
		/// </summary>		
		public const string OwnerHierarchy = "Fenvolin_ObjectHierarchy_ObjectHierarchy";
		
		/// <summary>
		/// Constant <B>OwnerHierarchyOfDependentObject</B>
		/// 
		/// <p>Value: The hierarchy of the owner of the object</p>
		/// </summary>		
		public const string OwnerHierarchyOfDependentObject = "Fenvolin_ObjectHierarchy_ObjectHierarchyOfDependentObject";
		
		/// <summary>
		/// Constant <B>MovementOfGoodsOperation</B>
		/// 
		/// <p>Value: Transaction</p>
		/// </summary>		
		public const string MovementOfGoodsOperation = "Fenvolin_RegCardMovementOfGoods_MovementOfGoodsOperation";
		
		/// <summary>
		/// Constant <B>StockPlacementQuantity</B>
		/// 
		/// <p>Value: The amount of placed to stock</p>
		/// </summary>		
		public const string StockPlacementQuantity = "Fenvolin_RegCardMovementOfGoods_StockPlacementQuantity";
		
		/// <summary>
		/// Constant <B>StockPlacementSum</B>
		/// 
		/// <p>Value: The amount of placed to stock</p>
		/// </summary>		
		public const string StockPlacementSum = "Fenvolin_RegCardMovementOfGoods_StockPlacementSum";
		
		/// <summary>
		/// Constant <B>StockRemovalQuantity</B>
		/// 
		/// <p>Value: The amount of removed stock</p>
		/// </summary>		
		public const string StockRemovalQuantity = "Fenvolin_RegCardMovementOfGoods_StockRemovalQuantity";
		
		/// <summary>
		/// Constant <B>StockRemovalSum</B>
		/// 
		/// <p>Value: The amount of removed stock</p>
		/// </summary>		
		public const string StockRemovalSum = "Fenvolin_RegCardMovementOfGoods_StockRemovalSum";
		
		/// <summary>
		/// Constant <B>DocumentSetCategory</B>
		/// 
		/// <p>Value: Document set</p>
		/// </summary>		
		public const string DocumentSetCategory = "Fenvolin_ReportTemplates_DocumentSetCategory";
		
		/// <summary>
		/// Constant <B>BlankCategory</B>
		/// 
		/// <p>Value: Blanks</p>
		/// </summary>		
		public const string BlankCategory = "Fenvolin_ReportTemplates_BlankCategory";
		
		/// <summary>
		/// Constant <B>Employee</B>
		/// 
		/// <p>Value: Employ</p>
		/// </summary>		
		public const string Employee = "Fenvolin_ResidenceTypeFieldProperty_Employee";
		
		/// <summary>
		/// Constant <B>File</B>
		/// 
		/// <p>Value: File</p>
		/// </summary>		
		public const string File = "Fenvolin_ExecExcelReport_file";
		
		/// <summary>
		/// Constant <B>EmptyCounteragent</B>
		/// 
		/// <p>Value: Empty</p>
		/// </summary>		
		public const string EmptyCounteragent = "Fenvolin_CounteragentTypeFieldProperty_Empty";
		
		/// <summary>
		/// Constant <B>ConversionIsNotSupportedForThisType</B>
		/// 
		/// <p>Value: Conversion {0} is not supported for type {1}.</p>
		/// </summary>		
		public const string ConversionIsNotSupportedForThisType = "Fenvolin_ExpressionConverterBase_ConversionIsNotSupportedForThisType";
		
		/// <summary>
		/// Constant <B>ThisObjectListOfParametersIsEmpty</B>
		/// 
		/// <p>Value: The list of owners is empty / This list of owners is empty</p>
		/// </summary>		
		public const string ThisObjectListOfParametersIsEmpty = "Fenvolin_ObjectTableParameters_ThisObjectListOfParametersIsEmpty";
		
		/// <summary>
		/// Constant <B>BasedCalculatedDocuments</B>
		/// 
		/// <p>Value: Calculated documents (base document)</p>
		/// </summary>		
		public const string BasedCalculatedDocuments = "Fenvolin_BaseCalculatedDocuments_BasedCalculatedDocuments";
		
		/// <summary>
		/// Constant <B>BasedCalculatedDocument</B>
		/// 
		/// <p>Value: Calculated document (base document)</p>
		/// </summary>		
		public const string BasedCalculatedDocument = "Fenvolin_BaseCalculatedDocuments_BasedCalculatedDocument";
		
		/// <summary>
		/// Constant <B>DependentCalculatedDocument</B>
		/// 
		/// <p>Value: Calculated document (dependent document)</p>
		/// </summary>		
		public const string DependentCalculatedDocument = "Fenvolin_DependentCalculatedDocuments_DependentCalculatedDocument";
		
		/// <summary>
		/// Constant <B>DependentCalculatedDocuments</B>
		/// 
		/// <p>Value: Calculated documents (dependent docume...)</p>
		/// </summary>		
		public const string DependentCalculatedDocuments = "Fenvolin_DependentCalculatedDocuments_DependentCalculatedDocuments";
		
		/// <summary>
		/// Constant <B>ComponentNumber</B>
		/// 
		/// <p>Value: Number of component</p>
		/// </summary>		
		public const string ComponentNumber = "Fenvolin_Steps_ComponentNumber";
		
		/// <summary>
		/// Constant <B>NomenclatureBatchIdentifierNotExists</B>
		/// 
		/// <p>Value: A batch with the specified identifier does not exist.</p>
		/// </summary>		
		public const string NomenclatureBatchIdentifierNotExists = "Fenvolin_InventorySystem_NomenclatureBatchIdentifierNotExists";
		
		/// <summary>
		/// Constant <B>SerialNumberIdentifierNotExists</B>
		/// 
		/// <p>Value: Serial number with the specified identifier does not exist.</p>
		/// </summary>		
		public const string SerialNumberIdentifierNotExists = "Fenvolin_InventorySystem_SerialNumberIdentifierNotExists";
		
		/// <summary>
		/// Constant <B>ControlNotationOrNameAssignedControlNotationUnique</B>
		/// 
		/// <p>Value: To control uniqueness, you must specify a code and / or name / requires specifying the code and (or) the name, code uniqueness is controlled</p>
		/// </summary>		
		public const string ControlNotationOrNameAssignedControlNotationUnique = "Fenvolin_ObjectNamingRuleFieldProperty_controlNotationOrNameAssigned/controlNotationUnique";
		
		/// <summary>
		/// Constant <B>ControlNotationAssignedControlNotationUnique</B>
		/// 
		/// <p>Value: Must specify a code to control uniqueness / you must specify the code and uniqueness of the code is checked</p>
		/// </summary>		
		public const string ControlNotationAssignedControlNotationUnique = "Fenvolin_ObjectNamingRuleFieldProperty_controlNotationAssigned/controlNotationUnique";
		
		/// <summary>
		/// Constant <B>ControlNotationOrNameAssignedDoNotControlUnique</B>
		/// 
		/// <p>Value: You must specify a code and / or name / requires specifying the code and (or) the name</p>
		/// </summary>		
		public const string ControlNotationOrNameAssignedDoNotControlUnique = "Fenvolin_ObjectNamingRuleFieldProperty_controlNotationOrNameAssigned/doNotControlUnique";
		
		/// <summary>
		/// Constant <B>DoNotControlAnyValues</B>
		/// 
		/// <p>Value: No code required / code is not required</p>
		/// </summary>		
		public const string DoNotControlAnyValues = "Fenvolin_ObjectNamingRuleFieldProperty_doNotControlAnyValues";
		
		/// <summary>
		/// Constant <B>ControlNotationAssigned</B>
		/// 
		/// <p>Value: Must specify a code / you must specify the code</p>
		/// </summary>		
		public const string ControlNotationAssigned = "Fenvolin_ObjectNamingRuleFieldProperty_controlNotationAssigned";
		
		/// <summary>
		/// Constant <B>ThisOperationIsNotSupportedCollectionIsReadonly</B>
		/// 
		/// <p>Value: This operation is not supported because the collection is read-only.</p>
		/// </summary>		
		public const string ThisOperationIsNotSupportedCollectionIsReadonly = "Fenvolin_ThisOperationIsNotSupportedCollectionIsReadonly";
		
		/// <summary>
		/// Constant <B>SettingThroughIndexerIsNotSupportedByThisCollection</B>
		/// 
		/// <p>Value: This set does not support adjusting elements through the indexator.</p>
		/// </summary>		
		public const string SettingThroughIndexerIsNotSupportedByThisCollection = "Fenvolin_SettingThroughIndexerIsNotSupportedByThisCollection";
		
		/// <summary>
		/// Constant <B>ownerIsNull</B>
		/// 
		/// <p>Value: Owner cannot be null.</p>
		/// </summary>		
		public const string ownerIsNull = "Fenvolin_ownerIsNull";
		
		/// <summary>
		/// Constant <B>DataSourceAttributeNotAssigned</B>
		/// 
		/// <p>Value: No data source attribute is specified for this type of object list.</p>
		/// </summary>		
		public const string DataSourceAttributeNotAssigned = "Fenvolin_BaseObjectList_DataSourceAttributeNotAssigned";
		
		/// <summary>
		/// Constant <B>TheLicenseIsInvalid</B>
		/// 
		/// <p>Value: The license is not valid for this computer.</p>
		/// </summary>		
		public const string TheLicenseIsInvalid = "Fenvolin_LangId_TheLicenseIsInvalid";
		
		/// <summary>
		/// Constant <B>TheLicenseIsInvalidWithCode</B>
		/// 
		/// <p>Value: The license data is not valid for this computer, code {0}.</p>
		/// </summary>		
		public const string TheLicenseIsInvalidWithCode = "Fenvolin_LangId_TheLicenseIsInvalid_WithCode";
		
		/// <summary>
		/// Constant <B>FeatureNumberIsNotSupported</B>
		/// 
		/// <p>Value: Invalid function code. This version does not support this feature.</p>
		/// </summary>		
		public const string FeatureNumberIsNotSupported = "Fenvolin_LangId_FeatureNumberIsNotSupported";
		
		/// <summary>
		/// Constant <B>UnknownProcessorArchitecture</B>
		/// 
		/// <p>Value: Unknown processor architecture.</p>
		/// </summary>		
		public const string UnknownProcessorArchitecture = "Fenvolin_LangId_UnknownProcessorArchitecture";
		
		/// <summary>
		/// Constant <B>LostInternetConnection</B>
		/// 
		/// <p>Value: Looks like you do not have an internet connection. Please verify the Internet connection and restart the application.</p>
		/// </summary>		
		public const string LostInternetConnection = "Fenvolin_LangId_LostInternetConnection";
		
		/// <summary>
		/// Constant <B>UnspecifiedFieldNameOfProperty</B>
		/// 
		/// <p>Value: Field name of the property is not specified.</p>
		/// </summary>		
		public const string UnspecifiedFieldNameOfProperty = "Fenvolin_UnspecifiedFieldNameOfProperty";
		
		/// <summary>
		/// Constant <B>Object</B>
		/// 
		/// <p>Value: Object</p>
		/// </summary>		
		public const string Object = "Fenvolin_Object";
		
		/// <summary>
		/// Constant <B>ExtensionFiles</B>
		/// 
		/// <p>Value: Extension files</p>
		/// </summary>		
		public const string ExtensionFiles = "Fenvolin_ExtensionFiles";
		
		/// <summary>
		/// Constant <B>NotationAndNameAreNotSpecified</B>
		/// 
		/// <p>Value: Neither the code nor the name are specified</p>
		/// </summary>		
		public const string NotationAndNameAreNotSpecified = "Fenvolin_NotationAndNameAreNotSpecified";
		
		/// <summary>
		/// Constant <B>UnknownHost</B>
		/// 
		/// <p>Value: No connection to database server: Incorrect server specified or network error.</p>
		/// </summary>		
		public const string UnknownHost = "Fenvolin_UnknownHost";
		
		/// <summary>
		/// Constant <B>UnknownSqlServerInstance</B>
		/// 
		/// <p>Value: No connection to database server: incorrect instance of the database server specified.</p>
		/// </summary>		
		public const string UnknownSqlServerInstance = "Fenvolin_UnknownSqlServerInstance";
		
		/// <summary>
		/// Constant <B>SqlServerStopped</B>
		/// 
		/// <p>Value: Connection to the database server failed because the database server service is stopped.</p>
		/// </summary>		
		public const string SqlServerStopped = "Fenvolin_SqlServerStopped";
		
		/// <summary>
		/// Constant <B>UnknownDatabase</B>
		/// 
		/// <p>Value: Cannot connect to server: incorrect database name.</p>
		/// </summary>		
		public const string UnknownDatabase = "Fenvolin_UnknownDatabase";
		
		/// <summary>
		/// Constant <B>InaccessibleDatabase</B>
		/// 
		/// <p>Value: Cannot connect to the server because the database is inaccessible.</p>
		/// </summary>		
		public const string InaccessibleDatabase = "Fenvolin_InaccessibleDatabase";
		
		/// <summary>
		/// Constant <B>IncorrectDatabaseUser</B>
		/// 
		/// <p>Value: Cannot connect to server: incorrect username specified.</p>
		/// </summary>		
		public const string IncorrectDatabaseUser = "Fenvolin_IncorrectDatabaseUser";
		
		/// <summary>
		/// Constant <B>LogOnAccessDenied</B>
		/// 
		/// <p>Value: Server connection failed: login not allowed for this user.</p>
		/// </summary>		
		public const string LogOnAccessDenied = "Fenvolin_LogOnAccessDenied";
		
		/// <summary>
		/// Constant <B>IncorrectCredentials</B>
		/// 
		/// <p>Value: Cannot connect to server: incorrect username or password specified.</p>
		/// </summary>		
		public const string IncorrectCredentials = "Fenvolin_IncorrectCredentials";
		
		/// <summary>
		/// Constant <B>DisabledLogin</B>
		/// 
		/// <p>Value: Cannot connect to server: login of the specified user is blocked.</p>
		/// </summary>		
		public const string DisabledLogin = "Fenvolin_DisabledLogin";
		
		/// <summary>
		/// Constant <B>PasswordExpired</B>
		/// 
		/// <p>Value: Login failed because the password has expired. Change your password and restart (before running the application).</p>
		/// </summary>		
		public const string PasswordExpired = "Fenvolin_PasswordExpired";
		
		/// <summary>
		/// Constant <B>PasswordShouldBeChanged</B>
		/// 
		/// <p>Value: Your password will expire soon. Change your account password.</p>
		/// </summary>		
		public const string PasswordShouldBeChanged = "Fenvolin_PasswordShouldBeChanged";
		
		/// <summary>
		/// Constant <B>InstallFolderAccessDenied</B>
		/// 
		/// <p>Value: Access the application installation folder is limited. Please save your database and work under an account with administrator / owner privileges.</p>
		/// </summary>		
		public const string InstallFolderAccessDenied = "Fenvolin_InstallFolderAccessDenied";
		
		/// <summary>
		/// Constant <B>InternalQueryProcessorError</B>
		/// 
		/// <p>Value: Application error: SQL query processing error.</p>
		/// </summary>		
		public const string InternalQueryProcessorError = "Fenvolin_InternalQueryProcessorError";
		
		/// <summary>
		/// Groups the keys for the labels that describe how a file's version on disk compares with
		/// its version in the archive, reached as LangId.Actuality.NotChanged and so on. All of its
		/// values share the "Fenvolin_Actuality_" prefix, which keeps them apart from the outer
		/// class's keys even where a label such as Processing is generic. It carries its own
		/// ComVisible(false) so that, like the outer class, it stays hidden from COM clients.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class Actuality
		{
			/// <summary>
			/// Constant <B>NotChanged</B>
			/// 
			/// <p>Value: Unchanged</p>
			/// </summary>			
			public const string NotChanged = "Fenvolin_Actuality_NotChanged";
			
			/// <summary>
			/// Constant <B>LatestVersionOnArchive</B>
			/// 
			/// <p>Value: The latest version is in the archive</p>
			/// </summary>			
			public const string LatestVersionOnArchive = "Fenvolin_Actuality_LatestVersionOnArchive";
			
			/// <summary>
			/// Constant <B>LatestVersionOnDisk</B>
			/// 
			/// <p>Value: The latest version is on disk</p>
			/// </summary>			
			public const string LatestVersionOnDisk = "Fenvolin_Actuality_LatestVersionOnDisk";
			
			/// <summary>
			/// Constant <B>MissedOnArchive</B>
			/// 
			/// <p>Value: Missed in the archive</p>
			/// </summary>			
			public const string MissedOnArchive = "Fenvolin_Actuality_MissedOnArchive";
			
			/// <summary>
			/// Constant <B>MissedOnDisk</B>
			/// 
			/// <p>Value: Missing on disk</p>
			/// </summary>			
			public const string MissedOnDisk = "Fenvolin_Actuality_MissedOnDisk";
			
			/// <summary>
			/// Constant <B>Processing</B>
			/// 
			/// <p>Value: Processing</p>
			/// </summary>			
			public const string Processing = "Fenvolin_Actuality_Processing";
		}
	}
}
