/*
 * Shows a grid of folder-kept business objects and keeps its folder columns, selected row and save
 * errors in step with the loaded list. Setting DataSource or refreshing columns runs
 * InitFolderColumn, which adds either one FolderName column or a set of full-path folder columns;
 * both sit in a "Folders" band that is created on first use. On scroll, ProcessNotifyScroll saves
 * the current row's key values into KeyValues before base processing and finds that row again
 * afterwards. SetObjectType reads the notation and name column names that OnSaveItemException
 * matches against duplicate-value messages, and InitializeToolBar wires a Ctrl+F button to
 * QuickFind.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using String = System.String;
using System.Text.RegularExpressions;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// A grid-only data view form. Folder state is passed through FormParams, and the selected row
	/// is passed through the inherited KeyValues.
	/// </summary>
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class ObjectDataViewForm : DataViewForm
	{
		/// <summary>
		/// Names of the full-path folder columns now in the grid, or null when there are none;
		/// RemoveFullFolderColumns removes exactly these.
		/// </summary>
		private string[] _folderFieldNames;
	    private SystemObjectTypes _objectType;
        /// <summary>
        /// Column names loaded by SetColumnMapping. While they are empty, OnSaveItemException does
        /// no duplicate matching.
        /// </summary>
        private string _notationColumn;
        private string _nameColumn;

	    /// <summary>
	    /// Both constructors start the column names as empty strings, so the IsNullOrEmpty checks
	    /// in OnSaveItemException skip them until SetObjectType finds a row.
	    /// </summary>
	    public ObjectDataViewForm()
        {
            _notationColumn = String.Empty;
            _nameColumn = String.Empty;
        }

		public ObjectDataViewForm(IExtensibleApplication app)
			: base(app)
        {
            _notationColumn = String.Empty;
            _nameColumn = String.Empty;
        }

		/// <summary>
		/// A newly selected Folder is stored in FolderID, and the current row's key values are
		/// saved before base processing so the row can be selected again after it. Any other item
		/// sets FolderID to -1. If the folder is unchanged, KeyValues keeps whatever it already
		/// held.
		/// </summary>
		protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
		{
		    BizObject item = e.SelectedItem;
		    if (item != null && !item.Disposed)
		    {
		        if (item is Folder)
		        {
		            // remember current folder
		            if (FormParams.NotAssigned(FormParameterNames.FolderID) || FormParams[FormParameterNames.FolderID].AsLongInt != ((Folder)item).ID.AsLongInt)
		            {
		                FormParams[FormParameterNames.FolderID].AsLongInt = ((Folder)item).ID.AsLongInt;
		                KeyValues = SaveKeyValues(CurrentItem);
		            }

		            // Defaults SmartCategoryAssign to false only when it is unassigned; a value
		            // already set is kept.
		            if (FormParams.NotAssigned(ParameterNames.SmartCategoryAssign))
		            {
		                FormParams[ParameterNames.SmartCategoryAssign].AsBoolean = false;
		            }
		        }
		        else
		        {
		            FormParams[FormParameterNames.FolderID].AsInteger = -1;
		        }
		    }

		    base.ProcessNotifyScroll(e);

		    // A missing or disposed item returns before the restore, so KeyValues is left as it
		    // is.
		    if (item == null || item.Disposed)
		    {
                return;
            }

            // Selects the saved row again and clears KeyValues, so an old selection is never
            // reused on a later scroll.
            CurrentItem = FindItemByKeyValues(KeyValues);
            KeyValues = null;
        }
        
        #region Обработка полей Папок

        /// <summary>
        /// A multi-arranged list shows folder columns only while CurrentFolderId &gt; 0; at 0 both
        /// column kinds are removed. A plain arranged list always gets columns. A list that is
        /// neither is left untouched. FullPath chooses full-path columns over a single name column.
        /// </summary>
        private void InitFolderColumn(BizObjectList bizObjectList)
        {
            if (bizObjectList is IMultiArrangedObjects)
            {
                if (((IArrangedObjects)bizObjectList).CurrentFolderId > 0)
                {
                    if (((IArrangedObjects)bizObjectList).FullPath)
                    {
                        AddFullFolderColumns(bizObjectList);
                    }
                    else
                    {
                        AddFolderNameColumn(bizObjectList);
                    }
                }
                else
                {
                    RemoveFolderNameColumn();
                    RemoveFullFolderColumns();
                }
            }
            else
            {
                if (bizObjectList is IArrangedObjects)
                {
                    if (((IArrangedObjects)bizObjectList).FullPath)
                    {
                        AddFullFolderColumns(bizObjectList);
                    }
                    else
                    {
                        AddFolderNameColumn(bizObjectList);
                    }
                }
            }
        }

        /// <summary>
        /// Created on first use with a caption chosen by CategoryFormVersionNew. Returns null for a
        /// non-banded control, so callers assign it only when the control is banded.
        /// </summary>
        private IGridBand FolderBand
        {
            get
            {
                IBandedGridControl ctrl = DataControl as IBandedGridControl;
                if (ctrl != null)
                {
                    IGridBand band = ctrl.Bands["Folders"];
                    if (band == null)
                    {
                        band = ((IBandedGridControl)DataControl).Bands.Add("Folders");
                        string s = FormParams[FormParameterNames.CategoryFormVersionNew].AsBoolean ? Lang.Keys.FolderBandCaptionCat : Lang.Keys.FolderBandCaption;
                        band.Caption = TranslateHelper.GetValue(s);
                    }
                    return band;
                }
                return null;
            }
        }

        /// <summary>
        /// Runs after either column kind is removed, so the band never stays behind without
        /// columns.
        /// </summary>
        private void RemoveFolderBand()
        {
            IBandedGridControl ctrl = DataControl as IBandedGridControl;
            if (ctrl != null)
            {
                ctrl.Bands.Delete("Folders");
            }
        }

        private void RemoveFolderNameColumn()
        {
            // удалить старую колонку
            if (DataControl.Columns["FolderName"] != null) DataControl.Columns.Remove("FolderName");
            RemoveFolderBand();
        }

        private void RemoveFullFolderColumns()
        {
            // A null list means no full-path columns exist, so the band is also left in place
            // here.
            if (_folderFieldNames == null)
            {
                return;
            }

            // удалить старые колонки
            for (int i = 0; i < _folderFieldNames.Length; i++)
            {
                DataControl.Columns.Remove(_folderFieldNames[i]);
            }
            // Reset to null so a second call does nothing.
            _folderFieldNames = null;
            RemoveFolderBand();
        }

        /// <summary>
        /// Clears any full-path columns first. The early return keeps repeated calls from adding a
        /// second FolderName column.
        /// </summary>
        private void AddFolderNameColumn(BizObjectList bizObjectList)
        {
            // удалить старые колонки
            RemoveFullFolderColumns();

            if (DataControl.Columns["FolderName"] != null) return;

            // добавить колонку FolderName
            IDataColumn folderColumn = DataControl.Columns.Add(bizObjectList.PropertyDefs["FolderName"]);
            ((IDataColumnLookupEditor)folderColumn.ColumnEditor).ColumnFieldNames = new[] { "Names" };
            if (DataControl is IBandedGridControl) ((IGridColumn)folderColumn).Band = FolderBand;
            folderColumn.Caption = (string)(Translate)Lang.Keys.FolderColumnCaption;
        }

        /// <summary>
        /// Removes both column kinds before reading the list's folder field names. A null result
        /// leaves no folder columns and _folderFieldNames null.
        /// </summary>
        private void AddFullFolderColumns(BizObjectList bizObjectList)
        {
            // удалить старые колонки 
            RemoveFullFolderColumns();
            RemoveFolderNameColumn();

            _folderFieldNames = ((IArrangedObjects)bizObjectList).GetFolderFieldsName();
            if (_folderFieldNames == null)
            {
                return;
            }

            // добавить колонки
            for (int i = 0; i < _folderFieldNames.Length; i++)
            {
                IDataColumn col = DataControl.Columns.Add(bizObjectList.PropertyDefs[_folderFieldNames[i]]);
                if (DataControl is IBandedGridControl) ((IGridColumn)col).Band = FolderBand;
            }
        }
        #endregion


        public override BizObjectList DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                // The base setter runs first, so InitFolderColumn sees the new list; a null source
                // leaves existing columns as they are.
                base.DataSource = value;
                if (base.DataSource != null)
                {
                    InitFolderColumn(base.DataSource);
                }
            }
        }

        /// <summary>
        /// Requires an arranged DataSource; the new reference is saved at once.
        /// </summary>
        internal virtual void AddInCurrentFolder(long objectId)
        {
            ((IArrangedObjects)DataSource).AddReference(objectId).Save();
        }

        internal override void RefreshColumnsInternal(BizObjectList value)
        {
            base.RefreshColumnsInternal(value);
            if (value != null)
            {
                // Folder columns are rebuilt before RestoreColumnSettings runs, so they already
                // exist when settings are restored.
                InitFolderColumn(value);
                RestoreColumnSettings();
            }
        }

        protected internal void SaveCurrentItem()
        {
            KeyValues = SaveKeyValues(CurrentItem);
        }

        /// <summary>
        /// Unlike ProcessNotifyScroll, this does not clear KeyValues, so it can be called again
        /// with the same saved key values.
        /// </summary>
        protected internal void RestoreCurrentItem()
        {
            CurrentItem = FindItemByKeyValues(KeyValues);
        }

        internal void SetCurrentObjectId(long objectId)
        {
            // При установке Текущего объекта неоходимо сначала установить Текущую папку, 
            // т.к. при установке Текущего объекта, Текущей папкой станет Корневая Папка

            if (((IArrangedObjects)DataSource).CurrentFolderId > 0)
            {
                // Looks up the object's folder under the list's FolderRootId. A result of 0 or
                // below skips the folder change and only locates the row.
                long folderId = DataApplication.General.GetObjectFolder(objectId, ((IArrangedObjects)DataSource).FolderRootId);
                if (folderId > 0)
                {
                    NotifySetFolderID(folderId);
                }
            }

            ((IPlugInDataForm)this).Locate("ID", objectId);
        }

	    /// <summary>
	    /// Call this before saving items, since it loads the column names that OnSaveItemException
	    /// matches.
	    /// </summary>
	    internal void SetObjectType(SystemObjectTypes objectType)
	    {
            _objectType = objectType;
            SetColumnMapping(_objectType);
	    }

	    /// <summary>
	    /// Does nothing without a data source or when CurrentFolderId is 0 or below. Otherwise it
	    /// raises FolderIDSelected, carrying CurrentItem and the folder ID in the event's own
	    /// FormParams.
	    /// </summary>
	    protected virtual void NotifySetFolderID(long folderId)
        {
            if (DataSource == null || ((IArrangedObjects)DataSource).CurrentFolderId <= 0)
            {
                return;
            }

            PlugInFormEventArgs e = new PlugInFormEventArgsCode(PlugInFormEventType.SetFolderID, CurrentItem);
            e.FormParams["currFolderID"].AsLongInt = folderId;
            RaiseNotifyEvent(this, e);
        }

        /// <summary>
        /// Each flag is added only when its parameter is assigned and true. Example: both true
        /// gives AttributeFilter | DataAssign; neither gives 0.
        /// </summary>
        protected static CatalogOptions GetCatalogOptions(IPlugInFormParams formParams)
        {
            CatalogOptions catalogOptions = 0;
            if (!formParams.NotAssigned(ParameterNames.CategoryFormVersionNew) && formParams[ParameterNames.CategoryFormVersionNew].AsBoolean)
            {
                catalogOptions |= CatalogOptions.AttributeFilter;
            }
            if (!formParams.NotAssigned(ParameterNames.SmartCategoryAssign) && formParams[ParameterNames.SmartCategoryAssign].AsBoolean)
            {
                catalogOptions |= CatalogOptions.DataAssign;
            }
            return catalogOptions;
        }
       
        /// <summary>
        /// Reads the Notation and Name columns of the ObjectTypes row whose ID equals
        /// (int)objectType. With no row, the earlier values stay.
        /// </summary>
        private void SetColumnMapping(SystemObjectTypes objectType)
        {
            SelectQuery query = SqlQuery.CreateSelectQuery();
            QB.Schema.Views.ObjectTypes objectTypes = query.From.AddView<QB.Schema.Views.ObjectTypes>("ObjectTypesInstance");
            query.Columns.Add(objectTypes.NotationColumn);
            query.Columns.Add(objectTypes.NameColumn);
            query.Where.EqualTo(objectTypes.ID, (int)objectType);
            var list = DataApplication.ExecuteQuery(query);
            if (list.Count > 0)
            {
                _notationColumn = list[0]["Notation"].AsString;
                _nameColumn = list[0]["Name"].AsString;
            }
        }

	    public SystemObjectTypes ObjectType
	    {
            get { return _objectType; }
	    }

        /// <summary>
        /// Base handling goes first. Then the notation column and the name column are each tried
        /// against the message. Example: with _notationColumn "Code", a message containing "insert
        /// using an Item with a Not Unique value in the column 'Code'" puts the error on the Code
        /// column and returns true. No match, or a column missing from the grid, gives false.
        /// </summary>
        protected override bool OnSaveItemException(Exception ex)
        {
            if (base.OnSaveItemException(ex))
            {
                return true;
            }

            if (!String.IsNullOrEmpty(_notationColumn) || !String.IsNullOrEmpty(_nameColumn))
            {
                string str;
                if (!String.IsNullOrEmpty(_notationColumn))
                {
                    str = _notationColumn;
                    Regex exp = new Regex(@"insert using an Item with a (Duplicate|Not Unique) value in the column '" + str + @"'");
                    if (exp.Match(ex.Message).Success)
                    {
                        IDataColumn col = DataControl.Columns[_notationColumn];
                        if (col != null)
                        {
                            DataControl.SetColumnError(col, ex.Message);
                            return true;
                        }
                    }
                }

                if (!String.IsNullOrEmpty(_nameColumn))
                {
                    str = _nameColumn;
                    Regex exp = new Regex(@"insert using an Item with a (Duplicate|Not Unique) value in the column '" + str + @"'");
                    if (exp.Match(ex.Message).Success)
                    {
                        IDataColumn col = DataControl.Columns[_nameColumn];
                        if (col != null)
                        {
                            DataControl.SetColumnError(col, ex.Message);
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Adds a Find button in the Data category with the Ctrl+F shortcut and places it on the
        /// ToolTabParameters tab; ActionUpdate keeps it disabled while no list is active.
        /// </summary>
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            IButtonBarCommand _search = BarCommands.AddButtonCommand("4DD626A3-90CB-4E9E-8639-D6E9F31DFABA", BarCategories[CategoryConst.Data], "Find", false);
            _search.ToolTip = Lang.Keys.Search;
            _search.IconGlyph = (System.Drawing.Image)CommonResources.Resources["Search"];
            _search.ActionExecute += Search_ItemClick;
            _search.ActionUpdate += Search_ItemUpdate;
            _search.Shortcut = Shortcut.CtrlF;
            MainToolBar.AddCommand(_search.ItemId, MenuConst.ToolTabParameters, false);
        }

        /// <summary>
        /// Overridable dialog step; QuickFind treats a null result as nothing chosen.
        /// </summary>
        protected virtual BizObject ShowSearchForm()
        {
            return SearchForm.ShowSearchDialog(ExtensibleApplication, DataSource);
        }

        /// <summary>
        /// First tries to locate the found object in the current view. If that fails and the
        /// project ID is not negative, it takes the object's first category, gets the object's
        /// folder under it, switches to that folder and locates the object again.
        /// </summary>
        protected virtual void QuickFind()
        {
            BizObject findResult = ShowSearchForm();
            if (findResult == null)
            {
                return;
            }

            if (((IPlugInDataForm)this).Locate("ID", findResult["ID"].Value))
            {
                return;
            }

            if (FormParams[ParameterNames.ObjectsProjectID].AsLongInt < 0)
            {
                return;
            }

            // Only the first returned category is used as the folder root.
            BizObjectList bizObjectList = UseInCategoriesBizObjectList.GetUseInCategories(DataApplication, findResult["ID"].AsLongInt);
            if (bizObjectList == null || bizObjectList.Count == 0)
            {
                return;
            }

            // возможно объект найден, но затем не показан из-за категории. метод "прописывает" соответствующую категорию в фильтр,
            // после чего можно открыть папки и найти (выделить) объект. однако это и делается пользователем в данном случае
            long folderId = DataApplication.General.GetObjectFolder(findResult["ID"].AsLongInt, bizObjectList[0]["CategoryID"].AsLongInt);
            // Only a negative folder ID stops here; 0 still reaches NotifySetFolderID, which
            // ignores it while CurrentFolderId is 0 or below.
            if (folderId < 0)
            {
                return;
            }

            NotifySetFolderID(folderId);
            ((IPlugInDataForm)this).Locate("ID", findResult["ID"].Value);
        }

        private void Search_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            QuickFind();
        }

        private void Search_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = DataSource != null && DataSource.IsActive;
        }
	}

	/// <summary>
	/// A CustomException for toolbar errors, always raised with ErrorCode.Unknown. The protected
	/// constructor lets it be restored from serialized data.
	/// </summary>
	[Serializable]
    public class ToolBarException : CustomException
    {
        public ToolBarException(object sender, string message)
            : base(sender, message, ErrorCode.Unknown)
        {
        }

        protected ToolBarException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Fixed identifiers for toolbar command categories, used as keys such as
    /// BarCategories[CategoryConst.Data].
    /// </summary>
    public sealed class CategoryConst
    {
        public static readonly Guid CustomizeToolBar = new Guid("{18098BDE-C996-45B2-8B88-63E5E61B13B2}");
        public static readonly Guid Data = new Guid("{86FCEDE6-357E-45C1-A66D-9C8CFCA91E00}");
        public static readonly Guid DetailFormsCatID = new Guid("B8A63728-D729-4C03-8B1D-47286B6366DD");
        public const string DetailFormsCaption = nameof(DetailFormsCaption);
        public static readonly Guid Edit = new Guid("{5A12468D-EC0A-4BE2-AAE2-48A09757A163}");
        public static readonly Guid Export = new Guid("C253B82D-C296-4F19-ADC0-21C89ACF1520");
        public static readonly Guid Folders = new Guid("ffa8cfed-fd64-44f8-8d90-72a581f9d7b7");
        public static readonly Guid MacroCustomize = new Guid("5c2acf74-5e3d-43a4-8b8d-a64553ba4a65");
        public static readonly Guid Message = new Guid("e2c34dcb-cf67-42c1-90b2-6e28a0f3f684");
        public static readonly Guid SqlEditorCatID = new Guid("{30B9D7DC-6016-40D1-8A77-97A64E5B3745}");
        public static readonly Guid View = new Guid("0FCCF747-CCAC-400E-B38B-EFB40C5BAAAF");
        public static readonly Guid Administration = new Guid("AD7E51FC-5214-4B26-803B-EC0372CDE5DC");
    }
}
