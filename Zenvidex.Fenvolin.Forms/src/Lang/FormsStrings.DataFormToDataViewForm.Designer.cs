namespace Zenvidex.Fenvolin.Forms.Lang
{
    internal partial class FormsStrings
    {
        /// <summary>
        /// 查找类似 Attach the Query 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_AttachQuery
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(84356), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Cancel 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_Cancel
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(62236), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Cannot apply filter to data source: Data source of active form is not set. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_CannotApplyFilterToDataSource
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(38874), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Cannot build form data source tree. Check that data source of the current form is not null and is DataObjectList. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_CannotBuildFormDataSourceTreeCheckThatDataSourceOfTheCurrentFormIsNotNullAndIsDataObjectList
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(64348), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Cannot build form data source tree.\nData source property of master form is null. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_CannotBuildFormDataSourceTreeDataSourcePropertyOfMasterFormIsNull
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(64730), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Cannot save the query.\nThe root form does not support query saving. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_CannotSaveTheQueryTheRootFormDoesNotSupportQuerySaving
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(61070), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Cannot show mappings form. Unable to cast master data form to IPlugInDataViewForm. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_CannotShowMappingsForm_UnableToCastMasterDataFormToIPlugInDataViewForm
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(84426), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Changes saved. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_ChangesSaved
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(2754), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Closed 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_Closed
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(2620), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Closing 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_Closing
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(2558), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Copy The Record To Clipboard 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_CopyToClipboard
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(22394), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Create New 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_CreateNew
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(61620), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Create New 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_CreateNewCaption
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(61518), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Cut The Record To Clipboard 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_CutToClipboard
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(22602), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Data 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_Data
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(40264), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Delete 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_DeleteCaption
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(61686), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Deleting 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_Deleting
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(2826), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Delete Selected Item(s)? 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_DeletingSelectedItems
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(60666), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Edit 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_Edit
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(61226), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Excuting script... 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_ExcutingScript
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(60828), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Edit A Filter 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_Filter
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(42816), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Edit A Filter String(F5) 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_FilterHint
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(42892), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 from Prepear 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_FromDeleting
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(60756), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Can not implement GetSelectedItems method. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_ImplementGetSelectedItemsMethod
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(60960), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Item deleted 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_ItemDeleted
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(2890), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Loading data... 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_LoadingData
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(2414), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Make Tabbed 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_MakeTabbed
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(84614), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Make Window Top 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_MakeWindowTop
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(22072), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Miscellaneous 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_Miscellaneous
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(51212), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Paste As 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_PasteAs
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(61438), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Paste A New Record From Clipboard 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_PasteFromClipboard
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(22830), resourceCulture); }
        }
        /// <summary>
        /// 查找类似 Preparing query... 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_PreparingQuery
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(2264), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Properties 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_Properties
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(62012), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Column Properties 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_PropertiesCaption
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(61896), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Queries form not found in form repository. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_QueriesFormNotFoundInFormRepository
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(84682), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Query has no parameters and cannot be attached. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_QueryHasNoParametersAndCannotBeAttached
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(84800), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Query Parameter Mappings 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_QueryParameterMappings
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(84926), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Query prepared. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_QueryPrepared
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(2340), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 records loaded. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_RecordsLoaded
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(2484), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Refresh 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_Refresh
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(62466), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Refresh data 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_RefreshData
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(62546), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Save Changes 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_SaveChanges
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(62166), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Save Query 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_SaveQuery
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(63016), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Save new query based on opened forms 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_SaveQueryBasedOnOpenForms
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(63104), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Saving changes... 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_SavingChanges
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(2680), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Select All 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_SelectAll
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(23070), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Sent To Message Recipient 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_SendToMessageRecipient
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(63628), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Stored Filters 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_StoredFilters
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(43188), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 There is no hierarchy for this object. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_ThereIsNoHierarchyForThisObject
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(63862), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Undo Changes 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_UndoChanges
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(62320), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Visible Columns 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataForm_VisibleColumns
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(64654), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 GridViewCtrl is not instance of the InternalGridView or InternalAdvBandedGridView. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataGridColumn_GridViewCtrlIsNotInternalGridViewOrInternalAdvBandedGridView
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(3830), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Size 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataSize
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(25748), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Banded view presents a structured and strictly organized data. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_BandedGridView
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(44822), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Cannot find an application on your system suitable for opening the file with exported data. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_CannotFindAnApplicationOnYourSystemSuitableForOpenningTheFileWithExportedData
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(44324), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Card view presents the data in fields of arbitrary layout. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_CardView
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(44726), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Collapse All Nodes And Subnodes （Ctrl + Numpad Sub） 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_CollapseAllNodesAndSubnodes
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(42630), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Collapse Current Node 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_CollapseCurrentNode
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(42258), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Collapse Current Node And All Subfolders （Numpad Sub） 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_CollapseCurrentNodeAndAllSubfolders
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(42428), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Do you want to open this file? 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_DoYouWantToOpenThisFile
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(44134), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Expand Current Node (Numpad Add) 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_ExpandCurrentNode
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(41734), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Expand Current Node And All Subfolders （Ctrl+Numpad Add） 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_ExpandCurrentNodeAndAllSubfolders
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(41900), resourceCulture); }
        }

        /// <summary>
        /// 查找类似 Export 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_Export
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(40120), resourceCulture); }
        }
        /// <summary>
        /// 查找类似 Export To 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_ExportTo
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(43998), resourceCulture); }
        }
        /// <summary>
        /// 查找类似 Export To... 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_ExportToWithDots
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(44236), resourceCulture); }
        }
        /// <summary>
        /// 查找类似 File 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_File
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(44070), resourceCulture); }
        }

        /// <summary>
        /// 查找类似 Grid view presents the data in a familiar spreadsheet-like grid. 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_GridView
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(44550), resourceCulture); }
        }
        /// <summary>
        /// 查找类似 HTML Document 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_HTMLDocument
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(43848), resourceCulture); }
        }
        /// <summary>
        /// 查找类似 Microsoft Excel 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_MicrosoftExcel
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(43452), resourceCulture); }
        }
        /// <summary>
        /// 查找类似 Microsoft Excel Document 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_MicrosoftExcelDocument
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(43352), resourceCulture); }
        }
        
        /// <summary>
        /// 查找类似 Node Operations 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_NodeOperations
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(41498), resourceCulture); }
        }

        /// <summary>
        /// 查找类似 Open 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_Open
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(85018), resourceCulture); }
        }

        /// <summary>
        /// 查找类似 Switch To 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_SwitchTo
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(45018), resourceCulture); }
        }

        /// <summary>
        /// 查找类似 Text Document 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_TextDocument
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(43536), resourceCulture); }
        }
        /// <summary>
        /// 查找类似 Text files 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_TextFiles
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(43616), resourceCulture); }
        }
        

        /// <summary>
        /// 查找类似 The current data control style is not within the set of allowed styles 的本地化字符串。
        /// </summary>
        internal static string Fenvolin_Forms_DataViewForm_TheCurrentDataControlStyleIsNotWithinTheSetOfAllowedStyles
        {
            get { return ResourceManager.GetString(StringDecryptor.Decrypt(39738), resourceCulture); }
        }
    }
}
