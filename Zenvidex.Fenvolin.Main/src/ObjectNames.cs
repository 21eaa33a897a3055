/*
 * Names the explosion lists, role, status, signature and query forms of this plug-in refer to by key: column,
 * parameter and caption names, each the name it is known by in the code, as in MainNames.cs.
 */
namespace Zenvidex.Fenvolin.Main.Explosion
{
	internal static class PropertyName
	{
		public const string CollectionID = nameof(CollectionID);
		public const string CollectionName = nameof(CollectionName);
		public const string CollectionNomenclatureID = nameof(CollectionNomenclatureID);
		public const string CollectionNomenclatureName = nameof(CollectionNomenclatureName);
		public const string CollectionNomenclatureNotation = nameof(CollectionNomenclatureNotation);
		public const string CollectionNotation = nameof(CollectionNotation);
		public const string Comment = nameof(Comment);
		public const string ComponentID = nameof(ComponentID);
		public const string ID = nameof(ID);
		public const string MeasureID = nameof(MeasureID);
		public const string MeasureName = nameof(MeasureName);
		public const string MeasureNotation = nameof(MeasureNotation);
		public const string Quantity = nameof(Quantity);
		public const string RowIndex = nameof(RowIndex);
		public const string SourceCollectionID = nameof(SourceCollectionID);
		public const string SourceCollectionName = nameof(SourceCollectionName);
		public const string SourceCollectionNotation = nameof(SourceCollectionNotation);
		public const string SourceComponentID = nameof(SourceComponentID);
		public const string SourceComponentNumber = nameof(SourceComponentNumber);
		public const string SourceLinkTypeComment = nameof(SourceLinkTypeComment);
		public const string SourceLinkTypeID = nameof(SourceLinkTypeID);
		public const string SourceLinkTypeNotation = nameof(SourceLinkTypeNotation);
		public const string SourceLinkTypeUID = nameof(SourceLinkTypeUID);
		public const string SourceNomenclatureID = nameof(SourceNomenclatureID);
		public const string SourceNomenclatureName = nameof(SourceNomenclatureName);
		public const string SourceNomenclatureNotation = nameof(SourceNomenclatureNotation);
		public const string SourceOwnerNomenclatureID = nameof(SourceOwnerNomenclatureID);
		public const string SourceOwnerNomenclatureName = nameof(SourceOwnerNomenclatureName);
		public const string SourceOwnerNomenclatureNotation = nameof(SourceOwnerNomenclatureNotation);
		public const string TreeLevel = nameof(TreeLevel);
	}

	internal static class Sys
	{
		public const string AbsolutePath = nameof(AbsolutePath);
		public const string CollectionID = nameof(CollectionID);
		public const string CollectionName = nameof(CollectionName);
		public const string CollectionNotation = nameof(CollectionNotation);
		public const string Color = nameof(Color);
		public const string ComponentID = nameof(ComponentID);
		public const string IsFile = nameof(IsFile);
		public const string IsOto = nameof(IsOto);
		public const string Level = nameof(Level);
		public const string NomenclatureID = nameof(NomenclatureID);
		public const string NomenclatureName = nameof(NomenclatureName);
		public const string NomenclatureNotation = nameof(NomenclatureNotation);
		public const string Number = nameof(Number);
		public const string OwnerID = nameof(OwnerID);
		public const string Sequence = nameof(Sequence);
	}

	internal static class CommonParams
	{
		public const string OwnerID = nameof(OwnerID);
	}
}

namespace Zenvidex.Fenvolin.Properties
{
	internal static class Strings
	{
		public const string Fenvolin_Files_Files = nameof(Fenvolin_Files_Files);
	}
}

namespace Zenvidex.Fenvolin.Main
{
	internal static class GlobalNames
	{
		public const string CteCompIDs = nameof(CteCompIDs);
		public const string FldCompID = nameof(FldCompID);
		public const string FldCompLevel = nameof(FldCompLevel);
		public const string FldHierarchy = nameof(FldHierarchy);
		public const string FldObjectID = nameof(FldObjectID);
		public const string FldSpecID = nameof(FldSpecID);
		public const string FldSpecItemID = nameof(FldSpecItemID);
		public const string FldSpecItemName = nameof(FldSpecItemName);
		public const string FldSpecItemNotation = nameof(FldSpecItemNotation);
		public const string FldSpecName = nameof(FldSpecName);
		public const string FldSpecNotation = nameof(FldSpecNotation);
		public const string ParDocumentId = nameof(ParDocumentId);
		public const string ParOwnerId = nameof(ParOwnerId);
		public const string ViewComponents = nameof(ViewComponents);
		public const string ViewObjectParameters = nameof(ViewObjectParameters);
	}

	internal static class PropertyDefinitionUID
	{
		public const string ID = nameof(ID);
		public const string Name = nameof(Name);
		public const string Notation = nameof(Notation);
		public const string OrganizationID = nameof(OrganizationID);
		public const string Summary = nameof(Summary);
		public const string UID = nameof(UID);
		public const string WorkflowRealizationID = nameof(WorkflowRealizationID);
	}

	internal static class Fenvolin_Main_Workflow_SignatureFields
	{
		public const string Comment = nameof(Comment);
		public const string DateSigned = nameof(DateSigned);
		public const string DivisionId = "DivisionID";
		public const string EmployeeId = "EmployeeID";
		public const string RoleId = "RoleID";
		public const string Signed = nameof(Signed);
	}

	internal static class Params
	{
		public const string Caption = nameof(Caption);
		public const string Data = "@Query"; // the parameter QueryDataForm reads its query from
		public const string ID = nameof(ID);
	}

	internal static class ObjectsMetadata
	{
		public const string CatalogUsedInQueries_CatalogID = nameof(CatalogUsedInQueries_CatalogID);
		public const string Principals_Name = nameof(Principals_Name);
		public const string Principals_SecurityCode = nameof(Principals_SecurityCode);
		public const string Queries_Description = nameof(Queries_Description);
		public const string Queries_IsPublic = nameof(Queries_IsPublic);
		public const string Queries_Name = nameof(Queries_Name);
		public const string Queries_ShortDescription = nameof(Queries_ShortDescription);
	}

	// Where the signature commands go in the toolbar and the popup menu: before no item (the empty id), so
	// they are appended.
	internal static class CommandCategories
	{
		public const string MainToolBarViewGroup = "00000000-0000-0000-0000-000000000000";
		public const string BarPopupMenu = "00000000-0000-0000-0000-000000000000";
	}

	// Tab captions of the where-used form's detail forms.
	internal static class _Main
	{
		public const string WhereUsedBrowsePage = nameof(WhereUsedBrowsePage);
		public const string WhereUsedDetailsPage = nameof(WhereUsedDetailsPage);
		public const string WhereUsedDependentObjectPage = nameof(WhereUsedDependentObjectPage);
	}

	// The viewers form's detail mappings: the viewer row's ID, handed to the detail forms as ObjectID.
	internal static class DataStructureProps
	{
		public const string MasterTable = "ID";
	}

	internal static class VBODataStructures
	{
		public const string Viewers = "ObjectID";
	}

	// The parameter the wizard's parameter list is handed to WizardParametersForm in (BaseObjectParametersDataViewForm).
	internal static class FormParameters
	{
		public const string PARENT_ID = "WizardParameters";
	}

	// The queries grid's execute command, the texts it shows and the key its detail forms are mapped to.
	internal static class ClientCommands
	{
		public const string ExecuteQuery = Forms.ButtonConst.Execute;
	}

	internal static class ResStrings
	{
		public const string FENVOLIN_MAIN_QUERIESFORM_NOSQLSCRIPTDEFINED = nameof(FENVOLIN_MAIN_QUERIESFORM_NOSQLSCRIPTDEFINED);
		public const string FENVOLIN_MAIN_QUERIESFORM_DATA = nameof(FENVOLIN_MAIN_QUERIESFORM_DATA);
	}

	internal static class Translations
	{
		public const string REPORTPARAMETERSFORM_DIALOGCAPTION = nameof(REPORTPARAMETERSFORM_DIALOGCAPTION);
	}

	internal static class SystemObjectProperties
	{
		public const string ID = nameof(ID);
	}

	// The ids under which DataForm adds its save and discard commands.
	internal static class DataFormBarCommand
	{
		public const string Save = Forms.ButtonConst.Apply;
		public const string Discard = Forms.ButtonConst.Cancel;
	}
}

namespace Zenvidex.Fenvolin.Constants
{
	/// <summary>Temp table, alias and index names of the component explosion query (Explosion/Components.cs).</summary>
	internal static class Regular
	{
		public static class Temps
		{
			public const string Results = nameof(Results);
		}

		public static class Aliases
		{
			public const string Chain = "chain";
			public const string Collections = "coll";
			public const string Parent = "parent";
			public const string SourceCollections = "src_coll";
			public const string SourceComponents = "src_cmp";
		}

		public static class Indexes
		{
			public const string ResultsID = "IX_Results_ID";
			public const string ResultsTreeLevel = "IX_Results_TreeLevel";
		}
	}

	internal static class Res
	{
		public static class Views
		{
			public static class Components
			{
				public const string Name = "cmp";
			}
		}

		public static class ComponentsColumnName
		{
			public const string ImageIndex = nameof(ImageIndex);
			public const string LinkTypeNotation = nameof(LinkTypeNotation);
			public const string NomenclatureName = nameof(NomenclatureName);
			public const string NomenclatureNotation = nameof(NomenclatureNotation);
			public const string Number = nameof(Number);
			public const string ParentID = nameof(ParentID);
		}
	}
}
