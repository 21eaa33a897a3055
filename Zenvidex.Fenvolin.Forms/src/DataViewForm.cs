/*
 * Hosts one switchable data control (grid, banded grid, tree or pivot) over a business-object list
 * and routes every list operation through it: navigation, selection, in-place saving, export,
 * printing, drag and drop, and tree folder commands. Changing DataControlStyle tears down the
 * current control, persists its layout, builds the new one, rewires its events and hands back the
 * previous data source. A custom filter travels as a CriteriaOperator: it is converted to a
 * Condition for the data source, and read back from the source into the bottom filter panel after
 * each prepare. Optional viewer columns are added on top of the normal columns and force auto row
 * height while shown.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DragAction = Zenvidex.Fenvolin.Base.DragAction;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Forms.Controls;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Diagnostics = System.Diagnostics;

namespace Zenvidex.Fenvolin.Forms
{
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public partial class DataViewForm : DataForm, IPlugInDataViewForm, IPlugInDataForm
    {
        /// <summary>
        /// Fixed command ids for the style-switch buttons; SetControlStyleToToolBar looks commands
        /// up by these ids to remove earlier copies before adding new ones, so each button exists
        /// at most once.
        /// </summary>
        private readonly Guid _showBandedGridBtnID = new Guid("8DCC2CE7-983F-416F-B341-41EEC88DEF7F");
        private readonly Guid _showCardBtnID = new Guid("FBADDBFD-D491-4EA6-A742-CF8116D66789");
        private readonly Guid _showGridBtnID = new Guid("7E60AEEE-8E9A-44B8-A498-23ED6CA2611B");
        private readonly Guid _showPivotGridBtnID = new Guid("3A8A383A-DD01-4BA8-A47A-82677DA4C70A");
        private readonly Guid _showTreeBtnID = new Guid("AEABA2F8-117B-4B69-9B30-B49C0192F9C9");
        /// <summary>
        /// Id of the drop-down on the main toolbar that groups the style buttons and cycles styles
        /// on click.
        /// </summary>
        private readonly Guid _styleMenuID = new Guid("00000000-0000-0000-0000-000000000001");
        /// <summary>
        /// Bit mask of the styles this form may show; written from the class attribute by
        /// SetStyleFromAttributes or through AllowedStyle, and checked whenever DataControlStyle
        /// changes.
        /// </summary>
        private AllowedDataControlStyle _allowedDataControlStyle;
        /// <summary>
        /// Auto-row-height setting the user had before viewer columns were shown; ShowViewers
        /// stores it and forces the setting on, and HideViewers and SaveFormSettings put this value
        /// back.
        /// </summary>
        private bool _autoRowHeight;
        private BandedGridDataControlSettings _bandedGridDataControlSettings;
        /// <summary>
        /// Result of the last CanAcceptDragObject check made during DragOver; cleared on DragLeave.
        /// </summary>
        private bool _canDragAccept;
        /// <summary>
        /// Drag payload rebuilt from the DataTable in the drag data on DragEnter and DragDrop;
        /// DragOver does nothing while it is null.
        /// </summary>
        private IDragObject _currentDragObject;
        /// <summary>
        /// Assigning a criteria stores it and, only when custom filtering is enabled, marks it
        /// applied, rebuilds the data source filter and refreshes the data; with filtering disabled
        /// the value is only kept.
        /// </summary>
        protected internal CriteriaOperator CustomFilter {
            get { return _customFilter; }
            set {
                _customFilter = value;
                // ApplyFilter checks CustomFilterApplied, so the backing flag is set first;
                // otherwise the new criteria would be stored but not pushed to the data source.
                if (_customFilterEnabled)
                {
                    _customFilterApplied = true;
                    ApplyFilter(DataSource);
                    RefreshData(DataSource);
                }
            }
        }

        /// <summary>
        /// Backing criteria; InitFilter, ReadFilterFromDataSource and the failure paths write it
        /// directly to avoid the apply-and-refresh side effects of the property setter.
        /// </summary>
        private CriteriaOperator _customFilter;

        /// <summary>
        /// True while the custom filter is meant to be active; the filter panel's check box mirrors
        /// it.
        /// </summary>
        private bool _customFilterApplied;

        /// <summary>
        /// Set from the data source's AllowsFiltering; disabling hides the filter panel, enabling
        /// shows it again only if a criteria already exists, so an empty panel never appears.
        /// </summary>
        private bool CustomFilterEnabled {
            get { return _customFilterEnabled; }
            set {
                _customFilterEnabled = value;
                if (_filterPanel != null)
                {
                    if (!_customFilterEnabled)
                    {
                        _filterPanel.Hide();
                    }
                    else
                    {
                        // An enabled but empty filter keeps the panel hidden until a criteria is
                        // read back from the data source.
                        if (_customFilter != null)
                        {
                            _filterPanel.Show();
                        }
                    }
                }
            }
        }

        private bool _customFilterEnabled;

        /// <summary>
        /// Toggling rebuilds or clears the data source filter and refreshes the data; when custom
        /// filtering is disabled the flag is forced to false whatever value is assigned.
        /// </summary>
        protected internal bool CustomFilterApplied {
            get { return _customFilterApplied; }
            set {
                if (CustomFilterEnabled)
                {
                    _customFilterApplied = value;
                    if (_customFilterApplied)
                    {
                        ApplyFilter(DataSource);
                    }
                    else
                    {
                        // Only the unchecked branch updates the panel check box here; the checked
                        // branch reaches the panel again through the refresh and
                        // ReadFilterFromDataSource.
                        DataSource.Filter.Clear();
                        UpdateFilterPanelCheckBox();
                    }
                    RefreshData(DataSource);
                }
                else
                {
                    _customFilterApplied = false;
                }
            }
        }

        /// <summary>
        /// Pushes the applied flag into the panel's check box; does nothing before the panel has
        /// been created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateFilterPanelCheckBox()
        {
            if (_filterPanel == null)
                return;

            _filterPanel.Checked = _customFilterApplied;
        }

        /// <summary>
        /// Uses the form's own filter panel dialog when the data source supports filtering,
        /// otherwise falls back to the control's built-in dialog, and does nothing if the control
        /// cannot filter either.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowFilterDialog()
        {
            if (CustomFilterEnabled)
            {
                InitFilterPanel();
                _filterPanel.ShowFilterDialog();
            }
            else
            {
                if (!_dataControl.SupportsFiltering)
                {
                    return;
                }

                _dataControl.ShowFilterDialog();
            }
        }

        /// <summary>
        /// Creates the filter panel lazily on first use; later calls return at once, so the panel
        /// is created once per form and docked at the bottom.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitFilterPanel()
        {
            if (_filterPanel != null)
                return;

            _filterPanel = new FilterPanel(this) { Parent = this, Dock = DockStyle.Bottom };
        }

        #region FilterCommands

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void FilterCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            ShowFilterDialog();
        }

        /// <summary>
        /// Visible and enabled together whenever either filtering path is available; the null check
        /// keeps the command usable before any control exists when custom filtering is on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void FilterCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Visible = CustomFilterEnabled || _dataControl != null && _dataControl.SupportsFiltering;
            e.Action.Enabled = e.Action.Visible;
        }

        /// <summary>
        /// Stored filters depend only on the custom filter path, so the command is hidden while the
        /// data source does not allow filtering.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void StoredFiltersCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Visible = CustomFilterEnabled;
        }

        /// <summary>
        /// Opens the stored-filters form for this form type with this form as parent; on OK the
        /// chosen Filter's Condition becomes CustomFilter, whose setter applies it and refreshes
        /// the data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void StoredFiltersCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            InitFilterPanel();
            var storedFilters = ExtensibleForms.GetNewForm(typeof(FiltersForm).ToString());
            var parameters = new PlugInFormParams();
            // Stored filters are grouped by the full type name of the form, the same key
            // GetStoredFilter uses, so each form class sees its own list.
            parameters[StoredFiltersConst.BIZOBJECTLIST].AsString = GetType().ToString();
            parameters[StoredFiltersConst.PARENTFORM].Value = this;
            storedFilters.OpenForm(parameters);
            if (storedFilters.ShowDialog() != PlugInFormShowResult.Ok)
                return;

            // The dialog is modal and can take a while, so the enabled flag is read again after it
            // closes; when disabled the selection is dropped.
            if (CustomFilterEnabled)
            {
                CustomFilter = ConditionConverter.ToCriteriaOperator(((Filter)((IPlugInDataForm)storedFilters).CurrentItem).Condition);
            }
        }

        #endregion

        /// <summary>
        /// Returns the first stored filter for this form type whose ApplyOnOpen flag is set,
        /// converted to a criteria; with filters A (off), B (on), C (on) it returns B, and null
        /// when none is flagged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CriteriaOperator GetStoredFilter()
        {
            var filtres = DataApplication.UI.Filters(GetType().ToString());
            for (int i = 0; i < filtres.Count; i++)
            {
                Filter f = filtres[i];
                if (f.ApplyOnOpen.AsBoolean)
                    return ConditionConverter.ToCriteriaOperator(f.Condition);
            }

            return null;
        }

        /// <summary>
        /// Rebuilds the data source filter from scratch: any previous condition is cleared, then
        /// the custom criteria is ANDed in only when it is non-empty, enabled and applied. Sources
        /// that do not allow filtering are left untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyFilter(BizObjectList sender)
        {
            if (!sender.AllowsFiltering)
                return;

            sender.Filter.Clear();
            // A criteria whose text form is empty is treated like no filter, so the source ends up
            // with a cleared filter.
            if (CustomFilter != null && CustomFilter.ToString() != string.Empty && CustomFilterEnabled && CustomFilterApplied)
            {
                ApplyFilterToDataSource(sender);
            }
        }

        /// <summary>
        /// Converts the criteria to a data-source condition, resolving each field name through the
        /// source's property definitions; fields the source lacks are reported through
        /// _fieldsMissing, which ReadFilterFromDataSource later shows as a panel warning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyFilterToDataSource(BizObjectList sender)
        {
            try
            {
                var condition = ConditionConverter.ToCondition(CustomFilter, s =>
                {
                    // Names not defined on this source resolve to null instead of throwing, so a
                    // saved filter that mentions a removed field can still convert.
                    var fieldDef = (FieldPropertyDef)sender.PropertyDefs[s];
                    return fieldDef == null ? null : (SourceColumn)(PropertyDef)fieldDef;
                }, null, out _fieldsMissing);
                sender.Filter.And(condition);
                // Reached only after And succeeds, so a failed conversion never leaves the flag
                // set for a filter that is not in effect.
                _customFilterApplied = true;
            }
            catch (Exception e)
            {
                // On failure the panel text is emptied and hidden and the criteria dropped, so the
                // next ApplyFilter sees no filter; the error is rethrown wrapped with a translated
                // prefix and the original exception as inner.
                if (_filterPanel != null)
                {
                    _filterPanel.Text = string.Empty;
                    _filterPanel.Hide();
                }
                _customFilter = null;
                throw new InvalidOperationException(Translate.D0000038974 + e.Message, e);
            }
        }

        /// <summary>
        /// Fills every key of the mapping with a display caption: columns on the control get their
        /// band path joined with slashes, names with no column fall back to the property caption,
        /// and unknown names keep the raw name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillCaptions(PropertyDefList pdefs, Dictionary<string, string> nameToCaptionMapping)
        {
            IDataColumns cols = DataControl.Columns;
            var names = new List<string>(nameToCaptionMapping.Keys);
            for (int i = 0; i < names.Count; i++)
            {
                string name = names[i];
                IDataColumn col = cols[name];
                PropertyDef propDef = pdefs[name];
                // No visible column: use the property caption, or the field name itself when the
                // property is also unknown.
                if (col == null)
                {
                    nameToCaptionMapping[name] = propDef == null ? name : propDef.Caption;
                }
                else
                {
                    var sb = new StringBuilder();
                    var stack = new Stack<string>();
                    stack.Push(col.Caption);
                    // Band captions are pushed from the innermost band outward, so popping yields
                    // outermost first; bands here are included even when their caption is blank.
                    if (col is IGridColumn)
                    for (IGridBand band = ((IGridColumn) col).Band; band != null; band = band.ParentBand)
                        stack.Push(band.Caption);
                    // All but the last popped item are followed by a slash; bands Sales > Q1 over
                    // column Amount give "Sales/Q1/Amount", and a column with no band gives just
                    // its caption.
                    while (stack.Count > 1)
                    {
                        sb.Append(stack.Pop());
                        sb.Append(@"/");
                    }
                    sb.Append(stack.Pop());
                    nameToCaptionMapping[name] = sb.ToString();
                }
            }
        }

        /// <summary>
        /// Sets up filtering when a data source is attached. In DataSource or Mixed mode the first
        /// attach loads the stored ApplyOnOpen filter, then reads the resulting filter back into
        /// the panel; Control mode reads back the source's existing filter on every attach.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitFilter(BizObjectList dataSource)
        {
            // _openingFirstTime is cleared here, so the stored filter is loaded only on the first
            // attach; later data source changes in these modes skip this block entirely.
            if ((FilterMode == FilterMode.DataSource || FilterMode == FilterMode.Auto) && _openingFirstTime)
            {
                _openingFirstTime = false;
                // ApplyFilter requires the applied flag, so it is set before the stored filter is
                // applied.
                _customFilterApplied = true;
                bool applied = false;
                try
                {
                    _customFilter = GetStoredFilter();
                    if (_customFilter != null)
                    {
                        ApplyFilter(dataSource);
                        applied = true;
                    }
                }
                catch (Exception e)
                {
                    _customFilter = null;
                    if (_filterPanel != null)
                    {
                        _filterPanel.Hide();
                    }
                    MessageBox.Show(
                        string.Format(
                            Translate.D0000038990,
                            Environment.NewLine, e.Message),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                // && binds tighter than ||, so DataSource mode always reads the filter back, while
                // Auto mode does so only when the stored filter was actually applied.
                if (FilterMode == FilterMode.DataSource || FilterMode == FilterMode.Auto && applied)
                {
                    ReadFilterFromDataSource(dataSource);
                }
                return;
            }
            // Form mode trusts whatever filter the data source already has and shows it in the
            // panel.
            if (FilterMode == FilterMode.Form)
            {
                _customFilterApplied = true;
                ReadFilterFromDataSource(dataSource);
            }
        }

        /// <summary>
        /// Parameterless constructor: only marks the first open and skips component initialization
        /// and toolbar setup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataViewForm()
        {
            _openingFirstTime = true;
        }

        /// <summary>
        /// Builds the designer components, adds the find-panel and tree find-expansion actions, and
        /// creates the style buttons for the allowed styles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataViewForm(IExtensibleApplication app)
            : base(app)
        {
            _openingFirstTime = true;
            // Cleared here; AddFormSettings sets it from a SettingsDependOnData attribute on the
            // concrete form type, if there is one.
            _settingsDependOnData = false;
            InitializeComponent();
            // Ctrl+Shift+F opens and focuses the control's find panel; the action is enabled only
            // while the current control reports find-panel support.
            var action = new Action(actionList)
                {
                    Shortcut = Shortcut.CtrlShiftF
                };
            action.ActionExecute += (sender, args) => DataControl?.ShowAndFocusFindPanel();
            action.ActionUpdate += (sender, args) => args.Action.Enabled = DataControl != null && DataControl.Options.SupportsFindPanel;
            // expendExpenStrings does its work from ActionUpdate rather than ActionExecute: each
            // time the action list updates, a CustomTreeListControl expands the rows matching the
            // find text; other controls are ignored by the null-conditional call.
            var expendExpenStrings = new Action(actionList);
            expendExpenStrings.ActionUpdate += (sender, args) => (DataControl as CustomTreeListControl)?.ExpandFindingRows();
            // Runs once from the constructor with whatever AllowedStyle holds at that point; the
            // AllowedStyle setter calls it again whenever the mask changes.
            SetControlStyleToToolBar();
        }

        #region Properties

        /// <summary>
        /// Picks the settings object that matches the current control. The banded test comes first
        /// so a control implementing both the banded and plain grid interfaces gets banded
        /// settings; the result is null with no control, or when AddFormSettings did not create
        /// settings for that style.
        /// </summary>
        internal IDataControlSettings DataControlSettings {
            get {
                if (DataControl is IBandedGridControl)
                {
                    return _bandedGridDataControlSettings;
                }

                if (DataControl is IGridControl)
                {
                    return _gridDataControlSettings;
                }

                if (DataControl is ITreeDataControl)
                {
                    return _treeListControlSettings;
                }

                if (DataControl is IPivotGridControl)
                {
                    return _pivotGridControlSettings;
                }

                return null;
            }
        }

        /// <summary>
        /// The shown state lives in the check mark of the ShowViewerColumns toolbar command, so it
        /// reads false when that command is absent. Changing it saves the column layout first, then
        /// adds or removes the viewer columns.
        /// </summary>
        private bool ViewersVisible {
            get {
                var cmd = (IButtonBarCommand)BarCommands[CommonCommands.ShowViewerColumns];
                return cmd != null && cmd.Checked;
            }
            set {
                if (value == ViewersVisible)
                {
                    return;
                }
                SaveColumnSettings();
                if (value)
                {
                    ShowViewers();
                }
                else
                {
                    HideViewers();
                }
            }
        }

        /// <summary>
        /// Forwards to the active control; reads null and ignores writes while no control exists.
        /// </summary>
        protected override BizObject CurrentItem {
            get { return DataControl?.CurrentItem; }
            set { if (DataControl != null) DataControl.CurrentItem = value; }
        }

        /// <summary>
        /// In-place editing lives in the control's options; only tree and grid controls have it, so
        /// pivot or no control reads false.
        /// </summary>
        public bool EditInPlace {
            get {
                if (DataControl == null)
                    return false;
                if (DataControl is ITreeDataControl)
                    return ((ITreeOptions) DataControl.Options).AllowEdit;
                if (DataControl is IGridControl)
                    return ((IGridOptions) DataControl.Options).AllowEdit;
                return false;
            }
            // Assignments to controls that are neither tree nor grid are silently ignored.
            set {
                if (DataControl == null)
                    return;
                if (DataControl is ITreeDataControl)
                    ((ITreeOptions) DataControl.Options).AllowEdit = value;
                if (DataControl is IGridControl)
                    ((IGridOptions) DataControl.Options).AllowEdit = value;
            }
        }

        protected internal bool SettingsDependOnData {
            get { return _settingsDependOnData; }
        }

        /// <summary>
        /// Pivot views summarize data, so inserting and deleting rows are switched off there
        /// whatever the base form allows.
        /// </summary>
        protected internal override bool CanInsert {
            get {
                if (DataControl is IPivotGridControl)
                    return false;
                return base.CanInsert;
            }
        }

        protected internal override bool CanDelete {
            get {
                if (DataControl is IPivotGridControl)
                    return false;
                return base.CanDelete;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Builds the filter editor's column list with one DataViewFilterColumn per control column,
        /// in control order; each one resolves its editor, caption and type lazily on first access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual FilterColumnCollection GetFilterColumnCollection()
        {
            var filterColumns = new FilterColumnCollection();
            var cols = ((IPlugInDataViewForm)this).DataControl.Columns;
            for (int i = 0; i < cols.Count; i++)
            {
                filterColumns.Add(new DataViewFilterColumn(cols[i]));
            }
            return filterColumns;
        }

        /// <summary>
        /// Maps the control's focused column to the filter column of the same name, or null when no
        /// column has focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual FilterColumn GetFocusedColumn(FilterColumnCollection filterColumns)
        {
            IDataColumn focColumn = ((IPlugInDataViewForm)this).DataControl.FocusedColumn;
            if (focColumn == null)
            {
                return null;
            }
            return filterColumns[focColumn.Name];
        }

        #endregion

        #region Public members

        /// <summary>
        /// Switching style saves the new style into the form settings node and rebuilds the data
        /// control. The early return needs a control to exist, so assigning the same style while no
        /// control is built still creates it.
        /// </summary>
        public DataControlStyle DataControlStyle {
            get { return _dataControlStyle; }
            set {
                if (_dataControlStyle == value && DataControl != null)
                    return;

                // The requested style must be one of the allowed bits; with AllowedStyle
                // Grid|Tree, asking for PivotGrid gives a zero AND and throws before anything
                // changes.
                if (((int)AllowedStyle & (int)value) == 0)
                    throw new ObjectPlugInFormException(this, Translate.D0000038958);

                _dataControlStyle = value;
                // The style is saved before SetDataControl runs, so the stored style already names
                // the new control when the old layout is written.
                SaveDataControlStyle(ExtensibleFormSettingsNode);
                SetDataControl();
            }
        }

        private DataControlStyle _dataControlStyle;

        /// <summary>
        /// A new mask must still contain the current style and must not be None; on success the
        /// style buttons are rebuilt to match.
        /// </summary>
        public AllowedDataControlStyle AllowedStyle {
            get { return _allowedDataControlStyle; }
            set {
                if (((int)value & (int)DataControlStyle) == 0)
                    throw new ObjectPlugInFormException(this, Translate.D0000039006);

                if (value == AllowedDataControlStyle.None)
                    throw new ObjectPlugInFormException(this, Translate.D0000039150);

                _allowedDataControlStyle = value;
                SetControlStyleToToolBar();
            }
        }

        /// <summary>
        /// Chooses where the filter comes from at attach time (DataSource, Mixed or Control); read
        /// by InitFilter.
        /// </summary>
        private FilterMode _filterMode;

        public FilterMode FilterMode
        {
            get { return _filterMode; }
            set { _filterMode = value; }
        }

        public IDataControl DataControl {
            get { return _dataControl; }
        }

        /// <summary>
        /// Scroll debouncing in the base form is tied to the inner WinForms control of the current
        /// data control.
        /// </summary>
        protected override Control ScrollDebounceControl {
            get { return _dataControl?.Control; }
        }

        /// <summary>
        /// Attaching a list moves event subscriptions to it, binds it to the control, opens it if
        /// needed, informs the base form and then sets up filtering. Assigning the list already
        /// bound, or assigning while no control exists, does nothing.
        /// </summary>
        public override BizObjectList DataSource {
            get { return DataControl?.DataSource; }
            set {
                if (DataControl == null)
                    return;

                if (DataControl.DataSource == value)
                    return;

                var hideViewerColumns = false;

                // Viewer columns are tied to the old list's properties, so they are removed before
                // the swap and added again for the new list at the end.
                if (ViewersVisible)
                {
                    hideViewerColumns = true;
                    HideViewers();
                }

                // Handlers come off the previous list before going on the new one, so a list never
                // receives this form's events twice.
                SetDataSourceEventHandler(false);
                SetDataSourceEventHandler(true, value);

                DataControl.DataSource = value;
                // IsActive is compared with true, so both false and an unknown state lead to Open.
                if (value != null && value.IsActive != true)
                {
                    value.Open();
                }

                base.DataSource = value;

                // Filtering is enabled only for a non-null list that allows it; InitFilter then
                // runs only in that case.
                var customFilterEnabled = value != null && value.AllowsFiltering;
                CustomFilterEnabled = customFilterEnabled;

                if (customFilterEnabled)
                {
                    InitFilter(value);
                }

                if (hideViewerColumns)
                {
                    ShowViewers();
                }
            }
        }

        /// <summary>
        /// Bof, Eof and the Move methods forward directly to the current control's cursor.
        /// </summary>
        public override bool Bof {
            get { return DataControl.Bof; }
        }

        public override bool Eof {
            get { return DataControl.Eof; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool MoveNext()
        {
            return DataControl.MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool MovePrior()
        {
            return DataControl.MovePrior();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool MoveLast()
        {
            return DataControl.MoveLast();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool MoveFirst()
        {
            return DataControl.MoveFirst();
        }

        /// <summary>
        /// Rebuilds the data control for _dataControlStyle. The old control first drops viewer
        /// columns, saves form settings and its own layout, and is removed; then the new control is
        /// created, wired, initialized, given back the old list and has its style settings applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDataControl()
        {
            BizObjectList oldDataSource = null;
            var oldControlColumnsCount = 0;
            if (DataControl != null)
            {
                HideViewers();
                SaveFormSettings(ExtensibleFormSettingsNode);
                // Each control type keeps its layout in its own settings child node named after
                // the control's type, so switching styles does not overwrite another style's
                // layout.
                _dataControl.SaveControl(ExtensibleFormSettingsNode[_dataControl.GetType().Name]);
                // Remembered so that, if the new control comes up without columns, they can be
                // rebuilt from the list.
                oldControlColumnsCount = DataControl.Columns.Count;
                oldDataSource = DataControl.DataSource;
                _dataControl.RemoveDataControl();
                _dataControl = null;
            }
            switch (_dataControlStyle)
            {
                case DataControlStyle.GridView:
                    _dataControl = new GridViewControl(panelClient);
                    break;
                case DataControlStyle.BandedGridView:
                    _dataControl = new BandedGridViewControl(panelClient);
                    break;
                case DataControlStyle.TreeView:
                    _dataControl = new TreeListControl(panelClient);
                    break;
                case DataControlStyle.PivotGridView:
                    // Before a pivot is created, detail forms opened by a containing PlugInForm
                    // are closed.
                    var multiForm = GetContainerMultiForm(this);
                    if (multiForm != null && multiForm is PlugInForm)
                    {
                        ((PlugInForm) multiForm).CloseDetailForms();
                    }
                    _dataControl = new PivotGridControl(panelClient);
                    break;
                // CardView and None leave no control at all; the method returns before any wiring,
                // and the old list is not reattached.
                case DataControlStyle.CardView:
                    _dataControl = null;
                    break;
                case DataControlStyle.None:
                    break;
            }
            if (DataControl == null)
            {
                return;
            }
            // Events must be wired before InitializeDataControl and the data source assignment, so
            // the handlers see the first focus and data events of the new control.
            SetDataControlEvents();
            DataControl.ImageList = imageList;
            DataControl.Events.MissedImageIndex += Events_MissedImageIndex;
            InitializeDataControl();
            if (oldDataSource != null)
            {
                // Goes through the DataSource setter; the fresh control has no list yet, so the
                // setter binds, subscribes and sets up filtering again. Derived forms can
                // substitute a different list through the hook.
                DataSource = GetDataSourcePriorToControlStyleChange(oldDataSource);

                // Example: the old grid had 12 columns and the new tree comes up with 0, so the
                // columns are rebuilt from the list.
                if ((oldControlColumnsCount > 0) && (DataControl.Columns.Count == 0))
                    RefreshColumnsInternal(DataSource);
            }

            DataControlSettings?.SetToControl();
        }

        /// <summary>
        /// When the control asks for an image index the list does not have, the extended image list
        /// is refreshed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Events_MissedImageIndex(object sender, DataControlMissedImageIndexEventArgs e)
        {
            RefreshExtImageList();
        }

        /// <summary>
        /// Hook for derived forms to supply another list when the style changes; the default keeps
        /// the old one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual BizObjectList GetDataSourcePriorToControlStyleChange(BizObjectList oldDataSource)
        {
            return oldDataSource;
        }

        /// <summary>
        /// Tree controls get node dragging turned on; derived forms can extend or replace this
        /// setup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void InitializeDataControl()
        {
            TreeListControl treeControl = DataControl as TreeListControl;
            if (treeControl != null)
            {
                ((ITreeOptions)treeControl.Options).DragNode = true;
            }
        }

        /// <summary>
        /// Reads the style attribute first, because AllowedStyle decides which per-style settings
        /// objects are created. Each one is registered in FormSettingsCollection and calls
        /// OverrideControlSettings when it raises its event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AddFormSettings()
        {
            SetStyleFromAttributes();
            base.AddFormSettings();
            // The GridView, TreeView, BandedGridView and PivotGridView bits of AllowedStyle gate
            // the grid, tree, banded and pivot settings objects; a style whose bit is clear gets
            // no settings, and DataControlSettings returns null for it.
            if ((AllowedStyle & AllowedDataControlStyle.GridView) == AllowedDataControlStyle.GridView)
            {
                _gridDataControlSettings = new GridDataControlSettings(ExtensibleApplication, this);
                _gridDataControlSettings.EventHandler += DataControlSettings_EventHandler;
                FormSettingsCollection.Add(_gridDataControlSettings, true);
            }
            if ((AllowedStyle & AllowedDataControlStyle.TreeView) == AllowedDataControlStyle.TreeView)
            {
                _treeListControlSettings = new TreeListControlSettings(ExtensibleApplication, this);
                _treeListControlSettings.EventHandler += DataControlSettings_EventHandler;
                FormSettingsCollection.Add(_treeListControlSettings, true);
            }
            if ((AllowedStyle & AllowedDataControlStyle.BandedGridView) == AllowedDataControlStyle.BandedGridView)
            {
                _bandedGridDataControlSettings = new BandedGridDataControlSettings(ExtensibleApplication, this);
                _bandedGridDataControlSettings.EventHandler += DataControlSettings_EventHandler;
                FormSettingsCollection.Add(_bandedGridDataControlSettings, true);
            }
            if ((AllowedStyle & AllowedDataControlStyle.PivotGridView) == AllowedDataControlStyle.PivotGridView)
            {
                _pivotGridControlSettings = new PivotGridControlSettings(ExtensibleApplication, this);
                _pivotGridControlSettings.EventHandler += DataControlSettings_EventHandler;
                FormSettingsCollection.Add(_pivotGridControlSettings, true);
            }
            // Derived forms get one chance to adjust the settings right after they are created.
            OverrideControlSettings();

            // Inherited attributes are searched too, so a base form's SettingsDependOnData also
            // applies to subclasses.
            var attributes = GetType().GetCustomAttributes(typeof(SettingsDependOnDataAttribute), true);
            if (attributes.Length > 0)
            {
                _settingsDependOnData = ((SettingsDependOnDataAttribute)attributes[0]).Dependent;
            }
        }

        /// <summary>
        /// Any change raised by a settings object re-runs the derived form's overrides, so they
        /// always take effect after a change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataControlSettings_EventHandler(object sender, DataControlSettingsArgs e)
        {
            OverrideControlSettings();
        }

        /// <summary>
        /// Saves base settings, the current style and the control settings read back from the
        /// control. While viewers are shown the forced auto row height is replaced by the value
        /// saved in _autoRowHeight, so forcing it on never gets persisted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SaveFormSettings(IExtensibleSettingsNode formNode)
        {
            base.SaveFormSettings(formNode);
            SaveDataControlStyle(formNode);
            var dataControlSettings = DataControlSettings;
            if (dataControlSettings == null)
                return;
            dataControlSettings.GetFromControl();
            // Example: user had auto row height off, viewers forced it on; the control reports
            // true, _autoRowHeight is false and viewers are visible, so false is written before
            // saving.
            if (dataControlSettings[ControlSettingNames.AUTOROWHEIGHT] != null && _autoRowHeight != dataControlSettings[ControlSettingNames.AUTOROWHEIGHT].AsBoolean && ViewersVisible)
            {
                dataControlSettings[ControlSettingNames.AUTOROWHEIGHT].AsBoolean = _autoRowHeight;
            }
            dataControlSettings.Save();
        }

        /// <summary>
        /// Stores the style under the fixed key "DataControlStyle", which RestoreFormSettings reads
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveDataControlStyle(IExtensibleSettingsNode formNode)
        {
            formNode.StoreValue("DataControlStyle", DataControlStyle);
        }

        /// <summary>
        /// Restores base settings and the style, which builds the control, then applies style
        /// settings, the control's own saved layout and finally the derived overrides, in that
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RestoreFormSettings(IExtensibleSettingsNode formNode)
        {
            base.RestoreFormSettings(formNode);
            var dataControlStyleResored = formNode.RestoreValue("DataControlStyle");
            if (dataControlStyleResored != null && !(dataControlStyleResored is DataControlStyle))
            {
                DataControlStyle = (DataControlStyle)dataControlStyleResored;
            }
            else
            {
                // Re-assigning the current style builds the control when none exists yet, since
                // the setter's early return needs an existing control.
                DataControlStyle = _dataControlStyle;
            }
            // A style with no control, such as CardView, has no settings or layout to restore.
            if (_dataControl == null)
            {
                return;
            }
            // Settings go on before the stored layout and the overrides go last, so the derived
            // form's choices win.
            DataControlSettings.SetToControl();
            _dataControl.RestoreControl(ExtensibleFormSettingsNode[_dataControl.GetType().Name]);
            OverrideControlSettings();
        }

        /// <summary>
        /// Resets the base form, the control layout and the style settings, then re-applies the
        /// derived overrides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ResetFormSettings()
        {
            base.ResetFormSettings();
            if (_dataControl != null)
            {
                _dataControl.ResetControl();
            }

            DataControlSettings?.Reset();
            OverrideControlSettings();
        }

        /// <summary>
        /// Hook for derived forms to force settings; called after creation, restore, reset and
        /// every settings event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OverrideControlSettings()
        {
        }

        /// <summary>
        /// Also saves the current control's layout under its type-named node; without a control
        /// only the base settings are saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SaveColumnSettings()
        {
            base.SaveColumnSettings();
            _dataControl?.SaveControl(ExtensibleFormSettingsNode[_dataControl.GetType().Name]);
        }

        /// <summary>
        /// Restores the control layout from the same type-named node that SaveColumnSettings
        /// writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RestoreColumnSettings()
        {
            base.RestoreColumnSettings();
            _dataControl?.RestoreControl(ExtensibleFormSettingsNode[_dataControl.GetType().Name]);
        }

        /// <summary>
        /// Adds export and print-to-viewer items under PrintSelected, the viewer-columns toggle,
        /// the tree folder menu and the custom-filter drop-down with stored filters. Every command
        /// except the folder ones can be switched off through CommandDisabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            // Fetches the category if it is already registered and creates it otherwise, so
            // repeated setup does not add duplicates.
            IBarCategory exportCategory = BarCategories[CategoryConst.Export]
                                    ?? BarCategories.Add(CategoryConst.Export, Translate.D0000039324);

            IButtonBarCommand printSelectedCommand
                = (IButtonBarCommand)BarCommands[CommonCommands.PrintSelected];

            IBarCategory dataCategory = BarCategories[CategoryConst.Data]
                                    ?? BarCategories.Add(CategoryConst.Data, "Data");
            // Print-to-viewer and export entries hang under the PrintSelected command, so none of
            // them are added when that command is absent.
            if (printSelectedCommand != null)
            {
                if (!CommandDisabled(CommonCommands.PrintToViewer))
                {
                    IButtonBarCommand printToViewerCommand = BarCommands.AddButtonCommand(
                                     CommonCommands.PrintToViewer,
                                     dataCategory, Translate.D0000039392, false);
                    printToViewerCommand.SetToolTip(printToViewerCommand.Caption, false);
                    printToViewerCommand.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.PrintToViewer];
                    printToViewerCommand.ActionExecute += PrintSelectedCommand_Execute;
                    printToViewerCommand.ActionUpdate += PrintSelectedCommand_Update;

                    printSelectedCommand.AddCommand(printToViewerCommand.ItemId, Translate.D0000039418, false);
                }

                if (!CommandDisabled(CommonCommands.ExportToHtml))
                {
                    IButtonBarCommand exportToHtml = BarCommands.AddButtonCommand(
                                     CommonCommands.ExportToHtml,
                                     exportCategory, Translate.D0000039450, false);
                    exportToHtml.SetToolTip(exportToHtml.Caption, false);
                    exportToHtml.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.ExportToHtml];

                    exportToHtml.ActionExecute += ExportToHtmlCommand_Execute;
                    exportToHtml.ActionUpdate += ExportToHtmlCommand_Update;

                    // Each export item passes the id of the one added before it, chaining Html,
                    // Xml, Txt and Excel under PrintSelected; Excel's final true argument differs
                    // from the others.
                    printSelectedCommand.AddCommand(exportToHtml.ItemId, Guid.Empty, false);
                }

                if (!CommandDisabled(CommonCommands.ExportToXml))
                {
                    IButtonBarCommand exportToXml = BarCommands.AddButtonCommand(
                                     CommonCommands.ExportToXml,
                                     exportCategory, Translate.D0000039466, false);
                    exportToXml.SetToolTip(exportToXml.Caption, false);
                    exportToXml.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.ExportToXml];

                    exportToXml.ActionExecute += ExportToXmlCommand_Execute;
                    exportToXml.ActionUpdate += ExportToXmlCommand_Update;

                    printSelectedCommand.AddCommand(exportToXml.ItemId, CommonCommands.ExportToHtml, false);
                }

                if (!CommandDisabled(CommonCommands.ExportToTxt))
                {
                    IButtonBarCommand exportToTxt = BarCommands.AddButtonCommand(
                                     CommonCommands.ExportToTxt,
                                     exportCategory, Translate.D0000039506, false);
                    exportToTxt.SetToolTip(exportToTxt.Caption, false);
                    exportToTxt.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.ExportToTxt];

                    exportToTxt.ActionExecute += ExportToTxtCommand_Execute;
                    exportToTxt.ActionUpdate += ExportToTxtCommand_Update;

                    printSelectedCommand.AddCommand(exportToTxt.ItemId, CommonCommands.ExportToXml, false);
                }

                if (!CommandDisabled(CommonCommands.ExportToExcel))
                {
                    IButtonBarCommand exportToExcel = BarCommands.AddButtonCommand(
                                     CommonCommands.ExportToExcel,
                                     exportCategory, Translate.D0000039526, false);
                    exportToExcel.SetToolTip(exportToExcel.Caption, false);
                    exportToExcel.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.ExportToExcel];

                    exportToExcel.ActionExecute += ExportToExcelCommand_Execute;
                    exportToExcel.ActionUpdate += ExportToExcelCommand_Update;

                    printSelectedCommand.AddCommand(exportToExcel.ItemId, CommonCommands.ExportToTxt, true);
                }
            }

            IBarCategory customizeCategory = BarCategories[CategoryConst.CustomizeToolBar];
            if (!CommandDisabled(CommonCommands.ShowViewerColumns))
            {
                IButtonBarCommand showViewerInGridCommand = BarCommands.AddButtonCommand(
                                 CommonCommands.ShowViewerColumns,
                                 customizeCategory, Translate.D0000039546, false);
                showViewerInGridCommand.ToolTip = Translate.D0000039546;
                showViewerInGridCommand.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.ShowViewerColumns];
                showViewerInGridCommand.ActionExecute += ShowViewerInGridCommand_Execute;
                showViewerInGridCommand.ActionUpdate += ShowViewerInGridCommand_Update;
                // A check-style button, so its checked state is also the value ViewersVisible
                // reads.
                showViewerInGridCommand.ButtonStyle = ButtonCommandStyle.Check;
                MainToolBar.AddCommand(showViewerInGridCommand.ItemId, Guid.Empty, true);
            }

          
            // The folder commands are added on every form; their update handlers hide or disable
            // them unless the control is a TreeListControl.
            IBarCategory foldersCategory
                = BarCategories[CategoryConst.Folders]
                  ?? BarCategories.Add(CategoryConst.Folders, Translate.D0000039614);

            IMenuBarCommand folderCommand
                = BarCommands.AddMenuCommand(CommonCommands.Folder, foldersCategory,
                                             Translate.D0000039678, false);
            folderCommand.PaintStyle = BarCommandPaintStyle.CaptionGlyph;
            // The whole folder submenu of the popup menu is visible only while the control is a
            // TreeListControl.
            folderCommand.ActionUpdate += FolderOperationsMenu_ActionUpdate;
            BarPopupMenu.AddCommand(folderCommand.ItemId, Guid.Empty, true);

            var folderBtn = BarCommands.AddButtonCommand(CommonCommands.CreateFolder,
                                                         foldersCategory,
                                                         Translate.D0000039734, false);
            folderBtn.ToolTip = Translate.D0000039734;
            // CreateFolder uses the expand handlers: it expands the focused node by one level and
            // is enabled only while a node has focus.
            folderBtn.ActionExecute += ExpandFolderBtn_ActionExecute;
            folderBtn.ActionUpdate += ExpandFolderBtn_ActionUpdate;
            folderCommand.AddCommand(folderBtn.ItemId, Guid.Empty, false);

            var foldersExpandAllBtn = BarCommands.AddButtonCommand(CommonCommands.CreateFoldersExpandAll,
                                                                   foldersCategory,
                                                                   Translate.D0000039900, false);
            foldersExpandAllBtn.ToolTip = Translate.D0000039900;
            // CreateFoldersExpandAll expands the focused node together with all its descendants.
            foldersExpandAllBtn.ActionExecute += ExpandFolderAllBtn_ActionExecute;
            foldersExpandAllBtn.ActionUpdate += ExpandFolderAllBtn_ActionUpdate;
            folderCommand.AddCommand(foldersExpandAllBtn.ItemId, Guid.Empty, false);

            var allFoldersExpandAllBtn = BarCommands.AddButtonCommand(CommonCommands.AllFoldersExpandAll,
                                                                      foldersCategory,
                                                                      Translate.D0000040022, false);
            allFoldersExpandAllBtn.ToolTip = Translate.D0000039900;
            // AllFoldersExpandAll expands the entire tree and is shown only when the tree has more
            // than one root node.
            allFoldersExpandAllBtn.ActionExecute += ExpandAllFoldersBtn_ActionExecute;
            allFoldersExpandAllBtn.ActionUpdate += ExpandAllFoldersBtn_ActionUpdate;
            folderCommand.AddCommand(allFoldersExpandAllBtn.ItemId, Guid.Empty, false);

            var foldersCollapseAllBtn = BarCommands.AddButtonCommand(CommonCommands.CollapseFoldersAll,
                                                                     foldersCategory,
                                                                     Translate.D0000040182, false);
            foldersCollapseAllBtn.ToolTip = Translate.D0000040182;
            // CollapseFoldersAll collapses only the focused node, leaving its descendants' state
            // as it is.
            foldersCollapseAllBtn.ActionExecute += CollapseFolderBtn_ActionExecute;
            foldersCollapseAllBtn.ActionUpdate += CollapseFolderBtn_ActionUpdate;
            folderCommand.AddCommand(foldersCollapseAllBtn.ItemId, Guid.Empty, true);

            var collapseFolder = BarCommands.AddButtonCommand(CommonCommands.CollapseFolders,
                                                              foldersCategory,
                                                              Translate.D0000040352, false);
            collapseFolder.ToolTip = Translate.D0000040352;
            // CollapseFolders collapses the focused node and all its descendants.
            collapseFolder.ActionExecute += CollapseFolderAllBtn_ActionExecute;
            collapseFolder.ActionUpdate += CollapseFolderAllBtn_ActionUpdate;
            folderCommand.AddCommand(collapseFolder.ItemId, Guid.Empty, false);

            var resetAll = BarCommands.AddButtonCommand(CommonCommands.ResetAll,
                                                        foldersCategory,
                                                        Translate.D0000040554, false);
            resetAll.ToolTip = Translate.D0000040352;
            // ResetAll collapses every node of the tree; like AllFoldersExpandAll it needs more
            // than one root node.
            resetAll.ActionExecute += CollapseAllSubNodes_ActionExecute;
            resetAll.ActionUpdate += CollapseAllSubNodes_ActionUpdate;
            folderCommand.AddCommand(resetAll.ItemId, Guid.Empty, false);

            // The filter button becomes a drop-down: clicking it opens the filter dialog, and its
            // menu repeats that command and optionally adds stored filters.
            if (!CommandDisabled(CommonCommands.CustomFilter))
            {
                var filterCommand = BarCommands.AddButtonCommand(CommonCommands.CustomFilter,
                                                        dataCategory,
                                                        Translate.D0000040740, false);
                filterCommand.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.CustomFilter];
                filterCommand.ToolTip = Translate.D0000040892;
                filterCommand.ActionExecute += FilterCommand_Execute;
                filterCommand.ActionUpdate += FilterCommand_Update;
                MainToolBar.AddCommand(filterCommand.ItemId, CommonCommands.ShowViewerColumns, true);

                var customFilter = (IButtonBarCommand)filterCommand;
                customFilter.ButtonStyle = ButtonCommandStyle.DropDown;
                var filterCommand2 = BarCommands.AddButtonCommand(CommonCommands.CustomFilter2,
                                                        dataCategory,
                                                        customFilter.Caption, false);
                filterCommand2.SetCaption(customFilter.Caption, false);
                filterCommand2.ActionExecute += FilterCommand_Execute;
                filterCommand2.ActionUpdate += FilterCommand_Update;
                filterCommand2.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.CustomFilter];
                filterCommand2.SetToolTip(customFilter.Caption, false);
                customFilter.AddCommand(filterCommand2.ItemId, Guid.Empty, false);

                if (!CommandDisabled(CommonCommands.StoredFilters))
                {
                    var storidFilters = BarCommands.AddButtonCommand(CommonCommands.StoredFilters,
                                                        dataCategory,
                                                        Translate.D0000041116, false);
                    storidFilters.SetToolTip(storidFilters.Caption, false);
                    storidFilters.IconGlyph = (Image)CommonResources.Resources[String.Empty];
                    storidFilters.ActionExecute += StoredFiltersCommand_Execute;
                    storidFilters.ActionUpdate += StoredFiltersCommand_Update;
                    customFilter.AddCommand(storidFilters.ItemId, Guid.Empty, false);
                }
            }
        }

        /// <summary>
        /// Opens the report selector with this form type and the current selection; on OK runs the
        /// chosen report over the whole list and the selection read again at that moment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void PrintSelectedCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            IPlugInForm reportForm = ExtensibleForms.GetForm(CommonRepository.EmployeeReportsForm.ToString(), true);
            var parameters = new PlugInFormParams();
            parameters[ReportSelectorConst.FILTERCRITERIA].AsString =
                GetType().ToString();
            parameters[ReportSelectorConst.SELECTEDITEMS].Value =
                GetSelectedItems();
            reportForm.OpenForm(parameters);
            // Any result other than OK cancels printing without running a report.
            var res = reportForm.ShowDialog();
            if (res != PlugInFormShowResult.Ok)
                return;
            ((IReportExecutor)reportForm)
                .ExecuteCurrentReport(
                    (DataObjectList)DataSource,
                    GetSelectedItems());
        }

        /// <summary>
        /// Always visible but enabled only when the list has rows and is a DataObjectList with a
        /// key property; a list without a key property leaves printing disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void PrintSelectedCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Visible = true;
            e.Action.Enabled = DataSource != null && DataSource.Count > 0 &&
                               ((DataSource as DataObjectList)?.PropertyDefs.Any(p => p.IsKeyProperty) == true);
        }

        /// <summary>
        /// Whole-tree commands are shown only when the tree has more than one root node, and are
        /// hidden and disabled for any other control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollapseAllSubNodes_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            var treeList = DataControl as TreeListControl;
            if (treeList != null)
            {
                e.Action.Visible = treeList.Nodes.Count > 1;
                e.Action.Enabled = e.Action.Visible;
            }
            else
                e.Action.Enabled = e.Action.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollapseAllSubNodes_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            ((TreeListControl)DataControl).CollapseAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExpandAllFoldersBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            var treeList = DataControl as TreeListControl;
            if (treeList != null)
            {
                e.Action.Visible = treeList.Nodes.Count > 1;
                e.Action.Enabled = e.Action.Visible;
            }
            else
                e.Action.Enabled = e.Action.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExpandAllFoldersBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            ((TreeListControl)DataControl).ExpandAll();
        }

        /// <summary>
        /// Commands acting on the focused node are hidden and disabled while no node has focus, so
        /// their execute handlers find a focused node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollapseFolderAllBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            var treeList = DataControl as TreeListControl;
            if (treeList != null)
            {
                e.Action.Visible = treeList.FocusedNode != null;
                e.Action.Enabled = e.Action.Visible;
            }
            else
                e.Action.Enabled = e.Action.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollapseFolderAllBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            ((TreeListControl)DataControl).FocusedNode.CollapseAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollapseFolderBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            var treeList = DataControl as TreeListControl;
            if (treeList != null)
            {
                e.Action.Visible = treeList.FocusedNode != null;
                e.Action.Enabled = e.Action.Visible;
            }
            else
                e.Action.Enabled = e.Action.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollapseFolderBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            ((TreeListControl)DataControl).FocusedNode.Collapse();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExpandFolderAllBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            var treeList = DataControl as TreeListControl;
            if (treeList != null)
            {
                e.Action.Visible = treeList.FocusedNode != null;
                e.Action.Enabled = e.Action.Visible;
            }
            else
                e.Action.Enabled = e.Action.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExpandFolderAllBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            ((TreeListControl)DataControl).FocusedNode.ExpandAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExpandFolderBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            var treeList = DataControl as TreeListControl;
            if (treeList != null)
            {
                e.Action.Visible = treeList.FocusedNode != null;
                e.Action.Enabled = e.Action.Visible;
            }
            else
                e.Action.Enabled = e.Action.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExpandFolderBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            ((TreeListControl)DataControl).FocusedNode.Expand();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FolderOperationsMenu_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Visible = DataControl is TreeListControl;
        }

        /// <summary>
        /// Set by DeleteInternal and consumed by DeletedInternal; a focus change in between clears
        /// it, so the scroll notification after a delete is sent only if focus did not already
        /// announce the new row.
        /// </summary>
        bool _delChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DeleteInternal()
        {
            _delChanged = true;
        }

        /// <summary>
        /// Sends one scroll notification for the item left current after a delete, unless the focus
        /// handler already did so.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DeletedInternal()
        {
            if (!_delChanged)
                return;
            _delChanged = false;
            NotifyScroll(CurrentItem);
        }

        /// <summary>
        /// Asks for a file name, exports the control in the given format and offers to open the
        /// file; a cancelled dialog returns an empty name and stops before exporting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportToFile(ExportFormat format, string formatName, string formatFilter)
        {
            string fileName = ShowSaveFileDialog(formatName, formatFilter);
            if (string.IsNullOrEmpty(fileName))
                return;
            ((IDataExport)DataControl).ExportTo(format, fileName);
            OpenFile(fileName);
        }

        /// <summary>
        /// Enabled only when the control can export and supports this format; visible only while a
        /// current item exists, so an empty list hides the export items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateExportCommand(ExportFormat format, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = DataControl is IDataExport && ((IDataExport)DataControl).IsFormatSupported(format);
            e.Action.Visible = DataControl?.CurrentItem != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ExportToHtmlCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            UpdateExportCommand(ExportFormat.Html, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ExportToXmlCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            UpdateExportCommand(ExportFormat.Xml, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ExportToTxtCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            UpdateExportCommand(ExportFormat.Text, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ExportToExcelCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            UpdateExportCommand(ExportFormat.Xls, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportToExcelCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            ExportToFile(ExportFormat.Xls, Translate.D0000041168, Translate.D0000041968);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportToTxtCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            ExportToFile(ExportFormat.Text, Translate.D0000042052, Translate.D0000042132);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportToXmlCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            ExportToFile(ExportFormat.Xml, Translate.D0000042206, Translate.D0000042284);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportToHtmlCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            ExportToFile(ExportFormat.Html, Translate.D0000042364, Translate.D0000042444);
        }

        /// <summary>
        /// Clearing viewers here means removing viewer columns from the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ViewersClear()
        {
            HideViewers();
        }

        /// <summary>
        /// Starts in the application temp path with trailing backslashes trimmed, or the user's
        /// Personal folder when no temp path is set; returns an empty string when the dialog is
        /// cancelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private string ShowSaveFileDialog(string title, string filter)
        {
            using (var archiveFileDialog = new SaveFileDialog
                {
                    Title = Translate.D0000042514 + ": " + title,
                    FileName = Translate.D0000042586,
                    Filter = filter,
                    InitialDirectory = string.IsNullOrEmpty(Application.CurrentInstance.TempPath)
                                           ? Environment.GetFolderPath(
                                               Environment.SpecialFolder.Personal)
                                           : Application.CurrentInstance.TempPath.TrimEnd('\\'),
                })
            {
                return archiveFileDialog.ShowDialog() == DialogResult.OK
                           ? archiveFileDialog.FileName
                           : string.Empty;
            }
        }

        /// <summary>
        /// After asking Yes/No, opens the file through the shell with the Strings.OPEN verb; if
        /// starting fails, a stop box with the file name as caption is shown instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private void OpenFile(string fileName)
        {
            if (MessageBox.Show(Translate.D0000042650,
                                Translate.D0000042734,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    new Diagnostics.Process
                        {
                            StartInfo =
                                {
                                    FileName = fileName,
                                    Verb = "open",
                                    WindowStyle = Diagnostics.ProcessWindowStyle.Normal
                                }
                        }.Start();
                }
                catch
                {
                    MessageBox.Show(
                        Translate.D0000042816,
                        fileName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowViewerInGridCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            ViewersVisible = !ViewersVisible;
        }

        /// <summary>
        /// As in GridForm: enabled with an active list, shown only when the form has viewer sources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowViewerInGridCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = DataSource != null && DataSource.IsActive;
            e.Action.Visible = ((IPlugInDataFormViewers)this).Count > 0;
        }

        /// <summary>
        /// Checks the toolbar button first, then adds the viewer columns, stores the user's auto
        /// row height and forces it on so viewer content gets full row height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowViewers()
        {
            ((IButtonBarCommand)BarCommands[CommonCommands.ShowViewerColumns]).Checked = true;
            AddingColumnViewers();
            DataControlSettings.GetFromControl();
            if (DataControlSettings[ControlSettingNames.AUTOROWHEIGHT] != null)
            {
                _autoRowHeight = DataControlSettings[ControlSettingNames.AUTOROWHEIGHT].AsBoolean;
                DataControlSettings[ControlSettingNames.AUTOROWHEIGHT].AsBoolean = true;
            }
            DataControlSettings.SetToControl();
        }

        /// <summary>
        /// In tree view a refresh is needed first if any viewer column has no matching property in
        /// the list; the refresh rebuilds the list so Preparing can add the missing dynamic
        /// properties. Then one viewer column per viewer source is added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddingColumnViewers()
        {
            IPlugInDataFormViewers viewerSources = this;
            // The refresh is skipped while scroll notification is locked or when there is no list.
            if (DataControlStyle == DataControlStyle.TreeView
                && !LockNotifyScroll && DataSource != null)
            {
                var missingColumn = false;
                for (int i = 0; i < viewerSources.Count; i++)
                {
                    var colName = ((ViewerSourceInfo)viewerSources[i]).ColumnName;
                    if (DataSource.PropertyDefs[colName] == null)
                    {
                        missingColumn = true;
                    }
                }

                if (missingColumn)
                {
                    DataSource.Refresh();
                }
            }

            for (int i = 0; i < viewerSources.Count; i++)
            {
                AddViewerColumn(viewerSources[i]);
            }
        }

        /// <summary>
        /// Grid-based controls add a viewer column by caption and source; tree controls also pass
        /// the column name; other control types get nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddViewerColumn(IViewerSourceInfo info)
        {
            var gridControl = DataControl as CustomGridViewControl;
            var treeListControl = DataControl as TreeListControl;
            if (gridControl != null)
            {
                ((DataGridColumns)gridControl.Columns)
                    .AddViewerColumn(ExtensibleApplication, info.Caption, info.IViewerSource);
                return;
            }
            ((DataTreeListColumns)treeListControl?.Columns)
                ?.AddViewerColumn(ExtensibleApplication, info.Caption, info.IViewerSource, ((ViewerSourceInfo)info).ColumnName);
        }

        /// <summary>
        /// While viewers are shown, adds a read-write dynamic property for each viewer source the
        /// list does not define yet, carrying the source in its parameters so the viewer column has
        /// a field to bind to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DataSource_Preparing(BizObjectList sender)
        {
            base.DataSource_Preparing(sender);
            IPlugInDataFormViewers viewerSources = this;
            if (viewerSources.Count > 0 && ViewersVisible)
            {
                for (int i = 0; i < viewerSources.Count; i++)
                {
                    var info = viewerSources[i];
                    string colName = ((ViewerSourceInfo)info).ColumnName;
                    if (sender.PropertyDefs[colName] == null)
                    {
                        var prop = sender.PropertyDefs.CreateDynamicProperty(typeof(ViewerSourceProperty), colName);
                        prop.DefaultValue = null;
                        prop.PropAccess = PropertyAccess.InsertEdit;
                        prop.Caption = info.Caption;
                        prop.Params["datasource"].Value = info.IViewerSource;
                        prop.PropertyRole = PropertyRole.Default;
                    }
                }
            }
        }

        /// <summary>
        /// After each prepare, the filter enabled state follows the list; when filtering is allowed
        /// the custom criteria is re-applied and the resulting filter is read back into the panel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DataSource_Prepared(BizObjectList sender)
        {
            base.DataSource_Prepared(sender);
            bool customFilterEnabled = sender != null && sender.AllowsFiltering;
            CustomFilterEnabled = customFilterEnabled;
            if (!customFilterEnabled)
            {
                return;
            }

            ApplyFilter(sender);
            ReadFilterFromDataSource(sender);
        }

        /// <summary>
        /// Mirrors the data source filter into the panel when the custom filter is applied: the
        /// criteria is rebuilt from the condition, captions are resolved for the query's columns
        /// and the panel is shown checked. An absent or expression-less filter leaves the panel as
        /// it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadFilterFromDataSource(BizObjectList src)
        {
            if (!_customFilterApplied)
                return;

            Condition filter = src.Filter;
            if (filter == null || !filter.HasExpression)
                return;

            // The panel's criteria is rebuilt from what the source actually holds, so later edits
            // in the dialog start from the active filter.
            _customFilter = ConditionConverter.ToCriteriaOperator(filter);

            InitFilterPanel();
            Dictionary<string, string> nameToCaptionMapping = null;
            SqlQuery sQuery = ((DataObjectList)src).PublicSqlQuery;
            // With a non-empty query, every query column gets a display caption; otherwise the
            // mapping stays null and the filter text is built without it.
            if (sQuery != null && !sQuery.IsEmpty)
            {
                nameToCaptionMapping = new Dictionary<string, string>();
                foreach (SqlQueryColumn col in sQuery.Columns)
                {
                    nameToCaptionMapping.Add(col.Name, null);
                }
                FillCaptions(src.PropertyDefs, nameToCaptionMapping);
            }
            _filterPanel.Text = BizObjectList.GetFilterText(src, filter, nameToCaptionMapping);
            _filterPanel.Checked = true;
            // The missing-fields warning is shown once and cleared, so it appears only for the
            // conversion that set it.
            _filterPanel.ShowWarning = _fieldsMissing;
            _fieldsMissing = false;
            _filterPanel.Show();
        }

        /// <summary>
        /// Adding or removing a property definition on the list resets every viewer column so it
        /// binds again to the current properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DataSource_EventHandler(object sender, BizObjectListEventArgs e)
        {
            base.DataSource_EventHandler(sender, e);
            switch (e.EventType)
            {
                case BizObjectListEventType.PropertyDefAdded:
                case BizObjectListEventType.PropertyDefRemoved:
                    ResetColumnViewers();
                    break;
            }
        }

        /// <summary>
        /// Walks columns from last to first and resets grid or tree viewer columns; other columns
        /// are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetColumnViewers()
        {
            for (int i = DataControl.Columns.Count - 1; i >= 0; i--)
            {
                var viewerGridCol = DataControl.Columns[i] as ViewerDataGridColumn;
                if (viewerGridCol != null)
                {
                    viewerGridCol.Reset();
                }
                else
                {
                    var viewerTreeCol = DataControl.Columns[i] as ViewerDataTreeListColumn;
                    viewerTreeCol?.Reset();
                }
            }
        }

        /// <summary>
        /// Runs only while viewers are shown. Viewer columns are removed from last to first so
        /// removals do not shift the indexes still to visit; then the user's auto row height is
        /// restored, the settings saved and the toolbar button unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideViewers()
        {
            if (ViewersVisible)
            {
                for (int i = DataControl.Columns.Count - 1; i >= 0; i--)
                {
                    var viewerDataGridColumn = DataControl.Columns[i] as ViewerDataGridColumn;
                    if (viewerDataGridColumn != null)
                    {
                        DataControl.Columns.Remove(DataControl.Columns[i].Name);
                        viewerDataGridColumn.Reset();
                    }
                    else
                    {
                        var viewerDataTreeListColumn = DataControl.Columns[i] as ViewerDataTreeListColumn;
                        if (viewerDataTreeListColumn != null)
                        {
                            DataControl.Columns.Remove(DataControl.Columns[i].Name);
                            viewerDataTreeListColumn.Reset();
                        }
                    }
                }

                // Puts back the value ShowViewers replaced, so the forced auto row height does not
                // outlive the viewers.
                if (DataControlSettings[ControlSettingNames.AUTOROWHEIGHT] != null)
                {
                    DataControlSettings[ControlSettingNames.AUTOROWHEIGHT].AsBoolean = _autoRowHeight;
                }
                DataControlSettings.SetToControl();
                DataControlSettings.Save();
                // Form settings are saved right away so the restored row height and column layout
                // survive even without a later save.
                SaveFormSettings(ExtensibleFormSettingsNode);
                ((IButtonBarCommand)BarCommands[CommonCommands.ShowViewerColumns]).Checked = false;
            }
        }

        /// <summary>
        /// The base rebuild and the viewer columns run inside BeginUpdate/EndUpdate, so the control
        /// repaints once; finally ends the update even if the rebuild throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RefreshColumnsInternal(BizObjectList value)
        {
            DataControl.BeginUpdate();
            try
            {
                base.RefreshColumnsInternal(value);
                if (ViewersVisible)
                {
                    AddingColumnViewers();
                }
            }
            finally
            {
                DataControl.EndUpdate();
            }
        }

        /// <summary>
        /// Returns the existing band of that name or adds one, with the caption translated; an
        /// empty caption blanks it. Returns null unless the control is a banded grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected IGridBand AddGridBand(string name, string caption)
        {
            var bandedGridview = DataControl as IBandedGridControl;
            if (bandedGridview == null)
            {
                return null;
            }
            IGridBand gridBand = bandedGridview.Bands.Contains(name) ? bandedGridview.Bands[name] : bandedGridview.Bands.Add(name);
            if (string.IsNullOrEmpty(caption))
            {
                gridBand.Caption = "";
            }
            else
            {
                gridBand.Caption = (string)(Translate)caption;
            }
            return gridBand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected IDataColumn AddColumn(PropertyDef prop)
        {
            return DataControl.Columns.Add(prop);
        }

        /// <summary>
        /// Adds a column for the property, translating a non-empty caption; the band is set only
        /// when the column is a grid column, otherwise it is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected IDataColumn AddColumn(PropertyDef prop, string caption, IGridBand band)
        {
            IDataColumn col = DataControl.Columns.Add(prop);
            if (col != null && !string.IsNullOrEmpty(caption))
            {
                col.Caption = (string)(Translate)caption;
            }
            if (band != null)
            {
                var coll = col as IGridColumn;
                if (coll != null)
                {
                    coll.Band = band;
                }
            }
            return col;
        }

        /// <summary>
        /// Wires the form's handlers to a newly created control; SetDataControl calls it once per
        /// control. Grid and tree controls also get their inner view events so cell edits are
        /// written back at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDataControlEvents()
        {
            DataControl.Events.KeyDown += DataControl_KeyDown;
            DataControl.Events.MouseDoubleClick += DataControl_MouseDoubleClick;
            DataControl.Events.MouseUp += DataControl_MouseUp;

            DataControl.Events.LeavingRow += DataControl_LeavingRow;
            DataControl.Events.RowUpdated += DataControl_RowUpdated;

            DataControl.Events.FocusedRowChanged += DataControl_FocusedRowChanged;
            DataControl.Events.FocusedColumnChanged += DataControl_FocusedColumnChanged;

            DataControl.Events.DragEnter += DataControl_DragEnter;
            DataControl.Events.DragDrop += DataControl_DragDrop;
            DataControl.Events.DragOver += DataControl_DragOver;
            DataControl.Events.DragLeave += DataControl_DragLeave;
            DataControl.Events.GetCellParams += DataControl_GetCellParams;
            DataControl.Events.ErrorOccured += DataControl_ErrorOccured;

            DataControl.Events.DragGetDragObject += DataControl_GetDragObject;
            DataControl.Events.LeaveFocus += DataControl_LeaveFocus;

            var gridControl = DataControl as CustomGridViewControl;
            if (gridControl != null)
            {
                gridControl.GridViewCtrl.CellValueChanged += GridViewCtrl_CellValueChanged;
                gridControl.GridViewCtrl.FocusedColumnChanged += GridViewCtrl_FocusedColumnChanged;
                gridControl.GridViewCtrl.CustomRowFilter += GridView_CustomRowFilter;
            }

            var treeControl = DataControl as CustomTreeListControl;
            if (treeControl != null)
            {
                treeControl.TreeListCtrl.CellValueChanged += TreeListCtrl_CellValueChanged;
            }
        }

        /// <summary>
        /// Hook for derived forms to filter rows in a grid; the default keeps every row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void GridControl_CustomRowFilter(object sender, DataControlCustomRowFilterEventArgs args)
        {
        }

        /// <summary>
        /// Wraps the grid view's row filter event, passing the control's current item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            GridControl_CustomRowFilter(sender, new DataControlCustomRowFilterEventArgs(DataControl.CurrentItem));
        }

        /// <summary>
        /// Moving to another column writes the edited cell and saves the current row to the
        /// database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataControl_FocusedColumnChanged(object sender,
                                                      DataControlFocusedColumnChangedEventArgs e)
        {
            SaveItem(CurrentItem, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GridViewCtrl_FocusedColumnChanged(object sender,
                                                       DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            SaveItem(CurrentItem, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataControl_LeaveFocus(object sender, EventArgs e)
        {
            SaveItem(CurrentItem, true);
        }

        /// <summary>
        /// A changed cell value is only written to the object, not saved; the row is saved on
        /// column change, focus loss or row leave.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TreeListCtrl_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            SaveItem(CurrentItem, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GridViewCtrl_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            SaveItem(CurrentItem, false);
        }

        /// <summary>
        /// Dragging from the control carries the row under the pointer as a move; with no row, the
        /// drag object comes from CreateDragObject with no items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataControl_GetDragObject(object sender,
                                                         DataControlGetDragObjectEventArgs e)
        {
            if (e.BizObject != null)
            {
                var bizObjects = new[] {e.BizObject};
                e.DragObject = CreateDragObject(DragAction.Cut,
                                                bizObjects);
            }
            else
            {
                e.DragObject = CreateDragObject(DragAction.Cut);
            }
        }

        /// <summary>
        /// Derived forms set Handled to supply their own cell parameters; the default leaves it
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataControl_GetCellParams(object sender, DataControlGetCellParamsEventArgs e)
        {
            e.Handled = false;
        }

        // Всспомогательный метод для нотификации других панелек
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataControl_FocusedRowChanged(object sender, DataControlFocusedRowChangedEventArgs e)
        {
            // Any focus change clears the pending-delete marker so DeletedInternal does not notify
            // a second time; notification is skipped while RefreshData holds the lock.
            _delChanged = false;
            if (LockNotifyScroll)
            {
                return;
            }

            NotifyScroll(CurrentItem);
        }

        /// <summary>
        /// Whether this form or its control had focus when a scroll notification started, so focus
        /// can be given back after other panels update.
        /// </summary>
        private bool _hadFocusBeforeDataUpdate;

        /// <summary>
        /// Records the focus state before the base form spreads the scroll to other panels, which
        /// may take focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
        {
            _hadFocusBeforeDataUpdate = (ContainsFocus || DataControl?.Focused == true);

            base.ProcessNotifyScroll(e);
        }

        /// <summary>
        /// Gives focus back to the control only if it had focus before the notification.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AfterNotifyScroll(PlugInFormEventArgs args)
        {
            base.AfterNotifyScroll(args);

            if (_hadFocusBeforeDataUpdate)
                DataControl.Focus();
        }

        /// <summary>
        /// Leaving a modified row saves it to the database; unmodified rows are not saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataControl_LeavingRow(object sender, DataControlRowAllowEventArgs e)
        {
            BizObject r = e.Row;
            if (r != null && r.Modified)
                SaveItem(r, true);
        }

        /// <summary>
        /// A posted row update saves the row only when it has unsaved changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataControl_RowUpdated(object sender, DataControlRowObjectEventArgs e)
        {
            BizObject r = e.Row;
            if (r != null && r.Modified)
                SaveItem(r, true);
        }

        /// <summary>
        /// A right click opens the form's popup menu at the mouse position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ((BarPopupMenu)BarPopupMenu).ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// Double click opens the item only when in-place editing is off and, in a grid, the hit is
        /// on a row cell; in a tree only node, indicator or button hits count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (EditInPlace)
                return;
            var gridControl = DataControl as IGridControl;
            if (gridControl != null && !gridControl.CalcGridHitInfo(new Point(e.X, e.Y)).InRowCell)
                return;
            var mtlcontrol = DataControl as ITreeDataControl;
            if (mtlcontrol != null)
            {
                ITreeHitInfo hitInfo = mtlcontrol.CalcTreeHitInfo(new Point(e.X, e.Y));
                if (hitInfo.HitInfoType == TreeHitInfoType.Row
                    || hitInfo.HitInfoType == TreeHitInfoType.RowIndicator
                    || hitInfo.HitInfoType == TreeHitInfoType.Button)
                {
                    ProcessDoubleClick();
                }
            }
            else
            {
                ProcessDoubleClick();
            }
        }

        /// <summary>
        /// Without in-place editing Enter acts like a double click; with editing on Enter stays
        /// with the editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (!EditInPlace && e.KeyCode == Keys.Return)
            {
                ProcessDoubleClick();
            }
        }

        /// <summary>
        /// When set in a tree view, ItemDoubleClick does nothing, so a double click only expands or
        /// collapses the node.
        /// </summary>
        protected bool ExpandCollapseTreeNodesOnDoubleClick { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ItemDoubleClick(BizObject bizObject)
        {
            if (ExpandCollapseTreeNodesOnDoubleClick && DataControl is ITreeDataControl)
            {
                return;
            }
            base.ItemDoubleClick(bizObject);
        }
        

        /// <summary>
        /// Turns the dragged DataSet into a drag object; null data leaves nothing to drag, and no
        /// drag engine leaves the previous state untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataControl_DragEnter(object sender, DragEventArgs e)
        {
            IDragEngine de = ExtensibleApplication.DragEngine;
            if (de == null)
                return;
            _currentDragObject = de.DragObjectFromSerializedObject(e.Data.GetData(typeof(DataSet)));
        }

        /// <summary>
        /// Rebuilds the drag object from the dropped data, sets its action from the effect and
        /// hands it to AcceptDragObject with the row at the drop point and whether Link was
        /// requested.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataControl_DragDrop(object sender, DragEventArgs e)
        {
            IDragEngine de = ExtensibleApplication.DragEngine;
            if (de == null)
                return;
            _currentDragObject = de.DragObjectFromSerializedObject(e.Data.GetData(typeof(DataSet)));
            bool link = ChangeDragEffect(e);
            if (_currentDragObject != null)
            {
                BizObject overBizObject = DataControl.ItemAt(e.X, e.Y);
                AcceptDragObject(_currentDragObject, overBizObject, link);
            }
        }

        /// <summary>
        /// Starts with Copy, switches to Move while KeyState bit 8 (Ctrl in Windows Forms) is set,
        /// and adds Link while bit 2 (right mouse button) is set; if CanAcceptDragObject refuses
        /// for the row under the pointer, the effect becomes None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataControl_DragOver(object sender, DragEventArgs e)
        {
            if (_currentDragObject != null)
            {
                e.Effect = DragDropEffects.Copy;
                if ((e.KeyState & 0x8) == 0x8)
                {
                    e.Effect = DragDropEffects.Move;
                }
                if ((e.KeyState & 0x2) == 0x2)
                {
                    e.Effect = e.Effect | DragDropEffects.Link;
                }
                ChangeDragEffect(e);
                BizObject overBizObject = DataControl.ItemAt(e.X, e.Y);
                _canDragAccept = CanAcceptDragObject(_currentDragObject, overBizObject);
                if (!_canDragAccept)
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// Copies the effect into the drag object's action, Move taking precedence when both bits
        /// are set, and returns true when Link is in the effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ChangeDragEffect(DragEventArgs e)
        {
            if ((e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                _currentDragObject.ChangeAction(DragAction.Copy);
            }
            if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                _currentDragObject.ChangeAction(DragAction.Cut);
            }

            if ((e.Effect & DragDropEffects.Link) == DragDropEffects.Link)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Leaving the control drops the drag payload and the accept flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataControl_DragLeave(object sender, EventArgs e)
        {
            _currentDragObject = null;
            _canDragAccept = false;
        }

        /// <summary>
        /// The style and allowed mask come from the first DataControlStyle attribute, inherited
        /// ones included; a form type without one throws NotSupportedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetStyleFromAttributes()
        {
            var attributes = GetType().GetCustomAttributes(typeof(DataControlStyleAttribute), true);
            if (attributes.Length == 0)
            {
                throw new NotSupportedException();
            }
            _dataControlStyle = ((DataControlStyleAttribute)attributes[0]).Style;
            _allowedDataControlStyle = ((DataControlStyleAttribute)attributes[0]).AllowStyle;
        }

        // Гуд - ориентированный  метод, который устанавливает доступные стили датаконтрола
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetControlStyleToToolBar()
        {
            // Removes any existing style buttons, then adds one per allowed style. A drop-down
            // grouping them is added to the main toolbar only when more than one style is allowed.
            if (BarCommands[_showGridBtnID] != null)
            {
                BarCommands.RemoveCommand(_showGridBtnID);
            }
            if (BarCommands[_showTreeBtnID] != null)
            {
                BarCommands.RemoveCommand(_showTreeBtnID);
            }
            if (BarCommands[_showCardBtnID] != null)
            {
                BarCommands.RemoveCommand(_showCardBtnID);
            }
            if (BarCommands[_showBandedGridBtnID] != null)
            {
                BarCommands.RemoveCommand(_showBandedGridBtnID);
            }
            if (BarCommands[_showPivotGridBtnID] != null)
            {
                BarCommands.RemoveCommand(_showPivotGridBtnID);
            }
            IBarCommand showGridBtn = null;
            IBarCommand showTreeBtn = null;
            IBarCommand showCardBtn = null;
            IBarCommand showBandedGrid = null;
            IBarCommand showPivotGrid = null;
            // Counts the allowed styles; with a single style there is nothing to switch, so no
            // style menu is built.
            var numberOfStyles = 0L;
            if ((AllowedStyle & AllowedDataControlStyle.GridView) == AllowedDataControlStyle.GridView)
            {
                showGridBtn = BarCommands.AddButtonCommand(_showGridBtnID,
                                                           BarCategories[CategoryConst.Data],
                                                           Translate.D0000043002, false);
                showGridBtn.ToolTip = Translate.D0000043002;
                showGridBtn.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.Grid];
                showGridBtn.ActionExecute += ShowGrid_ItemClick;
                showGridBtn.ActionUpdate += ShowGridBtn_ActionUpdate;
                numberOfStyles++;
            }
            if ((AllowedStyle & AllowedDataControlStyle.TreeView) == AllowedDataControlStyle.TreeView)
            {
                showTreeBtn = BarCommands.AddButtonCommand(_showTreeBtnID,
                                                           BarCategories[CategoryConst.Data],
                                                           Translate.D0000043036, false);
                showTreeBtn.ToolTip = Translate.D0000043036;
                showTreeBtn.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.Tree];
                showTreeBtn.ActionExecute += ShowTree_ItemClick;
                showTreeBtn.ActionUpdate += ShowTreeBtn_ActionUpdate;
                numberOfStyles++;
            }
            if ((AllowedStyle & AllowedDataControlStyle.CardView) == AllowedDataControlStyle.CardView)
            {
                showCardBtn = BarCommands.AddButtonCommand(_showCardBtnID,
                                                           BarCategories[CategoryConst.Data],
                                                           Translate.D0000043124, false);
                showCardBtn.ToolTip = Translate.D0000043124;
                showCardBtn.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.CardView];
                showCardBtn.ActionExecute += ShowCard_ItemClick;
                showCardBtn.ActionUpdate += ShowCardBtn_ActionUpdate;
                numberOfStyles++;
            }
            if ((AllowedStyle & AllowedDataControlStyle.BandedGridView) == AllowedDataControlStyle.BandedGridView)
            {
                showBandedGrid = BarCommands.AddButtonCommand(_showBandedGridBtnID,
                                                           BarCategories[CategoryConst.Data],
                                                           Translate.D0000043220, false);
                showBandedGrid.ToolTip = Translate.D0000043220;
                showBandedGrid.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.Grid];
                showBandedGrid.ActionExecute += ShowBandedGridView_ItemClick;
                showBandedGrid.ActionUpdate += ShowBandedGridBtn_ActionUpdate;
                numberOfStyles++;
            }
            if ((AllowedStyle & AllowedDataControlStyle.PivotGridView) == AllowedDataControlStyle.PivotGridView)
            {
                showPivotGrid = BarCommands.AddButtonCommand(_showPivotGridBtnID,
                                                           BarCategories[CategoryConst.Data],
                                                           Translate.D0000043320, false);
                showPivotGrid.ToolTip = Translate.D0000043320;
                showPivotGrid.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.PivotGrid];
                showPivotGrid.ActionExecute += ShowPivotGridView_ItemClick;
                showPivotGrid.ActionUpdate += ShowPivotGridBtn_ActionUpdate;
                numberOfStyles++;
            }
            if (numberOfStyles <= 1)
            {
                return;
            }
            if (BarCommands[_styleMenuID] != null)
            {
                BarCommands.RemoveCommand(_styleMenuID);
            }
            if (showGridBtn == null && showTreeBtn == null && showCardBtn == null && showPivotGrid == null)
            {
                return;
            }
            // The drop-down cycles styles when clicked and lists each added style button in the
            // order grid, banded, tree, card, pivot.
            var gridStyleBtn = BarCommands.AddButtonCommand(_styleMenuID,
                                                            BarCategories[CategoryConst.Data],
                                                            Translate.D0000043404, false);
            gridStyleBtn.ToolTip = Translate.D0000043404;
            gridStyleBtn.PaintStyle = BarCommandPaintStyle.CaptionGlyph;
            gridStyleBtn.IconGlyph = (Image)CommonResources.Resources[CommonBarCommands.NextStyle];
            ((IButtonBarCommand)gridStyleBtn).ButtonStyle = ButtonCommandStyle.DropDown;
            gridStyleBtn.ActionExecute += NextStyle_ActionExecute;
            MainToolBar.AddCommand(gridStyleBtn.ItemId, Guid.Empty, false);
            if (showGridBtn != null)
            {
                gridStyleBtn.AddCommand(showGridBtn.ItemId, Guid.Empty, false);
            }
            if (showBandedGrid != null)
            {
                gridStyleBtn.AddCommand(showBandedGrid.ItemId, Guid.Empty, false);
            }
            if (showTreeBtn != null)
            {
                gridStyleBtn.AddCommand(showTreeBtn.ItemId, Guid.Empty, false);
            }
            if (showCardBtn != null)
            {
                gridStyleBtn.AddCommand(showCardBtn.ItemId, Guid.Empty, false);
            }
            if (showPivotGrid != null)
            {
                gridStyleBtn.AddCommand(showPivotGrid.ItemId, Guid.Empty, false);
            }
        }

        /// <summary>
        /// Each style button is disabled while its style is the current one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowGridBtn_ActionUpdate(Object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = DataControlStyle != DataControlStyle.GridView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowPivotGridBtn_ActionUpdate(Object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = DataControlStyle != DataControlStyle.PivotGridView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowBandedGridBtn_ActionUpdate(Object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = DataControlStyle != DataControlStyle.BandedGridView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowCardBtn_ActionUpdate(Object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = DataControlStyle != DataControlStyle.CardView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowTreeBtn_ActionUpdate(Object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = DataControlStyle != DataControlStyle.TreeView;
        }

        /// <summary>
        /// Steps through StyleIncrement until an allowed style is found, and switches only if it
        /// differs from the start. Example with Tree|Grid allowed and Grid current: BandedGrid and
        /// CardView are skipped, Tree is chosen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NextStyle_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            DataControlStyle startStyle = DataControlStyle;
            DataControlStyle newStyle = StyleIncrement(startStyle);
            while (newStyle != startStyle)
            {
                if (((int)newStyle & (int)AllowedStyle) == (int)newStyle)
                {
                    break;
                }
                
                newStyle = StyleIncrement(newStyle);
            }
            if (newStyle != startStyle)
            {
                DataControlStyle = newStyle;
            }
        }

        /// <summary>
        /// Cycle order is Tree, Grid, BandedGrid, CardView, back to Tree; PivotGrid maps to itself,
        /// so from a pivot the loop ends at once with no change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DataControlStyle StyleIncrement(DataControlStyle style)
        {
            if (style == DataControlStyle.TreeView)
                return DataControlStyle.GridView;

            if (style == DataControlStyle.GridView)
                return DataControlStyle.BandedGridView;

            if (style == DataControlStyle.BandedGridView)
                return DataControlStyle.CardView;

            if (style == DataControlStyle.CardView)
                return DataControlStyle.TreeView;
            return style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowGrid_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            DataControlStyle = DataControlStyle.GridView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowTree_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            DataControlStyle = DataControlStyle.TreeView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowCard_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            DataControlStyle = DataControlStyle.CardView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowBandedGridView_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            DataControlStyle = DataControlStyle.BandedGridView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowPivotGridView_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            DataControlStyle = DataControlStyle.PivotGridView;
        }

        /// <summary>
        /// Does nothing unless a control exists with in-place editing allowed. Pushes the pending
        /// editor value for the current row, then optionally saves to the database; errors are
        /// shown on a column instead of propagating.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SaveItem(BizObject bizObject, bool saveToDatabase)
        {
            if (DataControl == null)
                return;
            var options = DataControl.Options as IGridOptions;
            if (options != null && options.AllowEdit == false)
                return;

            var optionsTree = DataControl.Options as ITreeOptions;
            if (optionsTree != null && optionsTree.AllowEdit == false)
                return;

            try
            {
                // Only the current row can have an open editor, so the value is written back only
                // when the row being saved is the current one.
                if (CurrentItem != null && ReferenceEquals(CurrentItem, bizObject))
                {
                    (DataControl as CustomGridViewControl)?.WriteValue();
                    (DataControl as CustomTreeListControl)?.WriteValue();
                }

                if (saveToDatabase)
                {
                    bizObject?.Save();
                    DataControl.ClearColumnErrors();
                }
            }
            catch (Exception e)
            {
                DataControl.ClearColumnErrors();
                if (!OnSaveItemException(e))
                {
                    IDataColumn focusedColumn = DataControl.FocusedColumn;
                    if (focusedColumn != null)
                        DataControl.SetColumnError(focusedColumn, e.Message);
                }
            }
        }

        /// <summary>
        /// Post errors that OnSaveItemException places are swallowed; other operations and unplaced
        /// errors are rethrown wrapped in an AggregateException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataControl_ErrorOccured(object sender, DataControlErrorEventArgs e)
        {
            if (e.Operation != DataControlOperation.SavingItem || !OnSaveItemException(e.Exception))
            {
                throw new AggregateException(e.Exception);
            }
        }

        /// <summary>
        /// Returns true when it marks a column with the error. Null-value errors target the lookup
        /// or field column; one server code targets the identity column; otherwise the first column
        /// whose name appears as a whole word in the message is chosen. Property errors mark every
        /// matching column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool OnSaveItemException(Exception ex)
        {
            var sqlError = ex as SqlServerException;
            if (sqlError != null)
            {
                var ne = ex as NullValueException;
                if (ne != null)
                {
                    // For a lookup, the error goes on the first mapped field shown as a bracket
                    // lookup editor; other mapped columns are skipped.
                    FieldPropertyDef fpd = ne.ErrorFieldPropertyDef;
                    if (fpd is LookupPropertyDef)
                    {
                        FieldPropertyDef[] mappingFieldDefs = ne.ErrorMappingFieldDefs;
                        for (int i = 0; i < mappingFieldDefs.Length; i++)
                        {
                            if (mappingFieldDefs[i] != null)
                            {
                                var lookup = DataControl.Columns[mappingFieldDefs[i].Name];
                                if (lookup != null && lookup.EditorStyle == ColumnEditorStyle.Lookup)
                                {
                                    DataControl.SetColumnError(lookup, ex.Message);
                                    return true;
                                }
                            }
                        }
                    }
                    else if (fpd != null)
                    {
                        IDataColumn notNullColumn = DataControl.Columns[fpd.Name];
                        if (notNullColumn != null)
                        {
                            DataControl.SetColumnError(notNullColumn, ex.Message);
                            return true;
                        }
                    }
                    else
                    {
                        return base.OnSaveItemException(ex);
                    }
                }

                // For this fixed server error code the first column whose property role is
                // Identity gets the error.
                if ((int)sqlError.Code == 1610678281)
                {
                    for (int i = 0; i < DataControl.Columns.Count; i++)
                    {
                        IDataColumn col = DataControl.Columns[i];
                        if (DataSource.PropertyDefs[col.Name].PropertyRole == PropertyRole.ID)
                        {
                            DataControl.SetColumnError(col, ex.Message);
                            return true;
                        }
                    }
                }

                // Column names are matched as whole words not preceded or followed by a dot or
                // word character; for column Amount, "value of Amount invalid" matches but
                // "T.Amount" and "Amounts" do not. Only the first column whose pattern matches
                // decides the result.
                for (int i = 0; i < DataControl.Columns.Count; i++)
                {
                    IDataColumn col = DataControl.Columns[i];
                    string columnName = col.Name;
                    var regex = new System.Text.RegularExpressions.Regex(@"(^|[^.\w])(" + columnName + @")($|[^.\w])");
                    System.Text.RegularExpressions.Match match = regex.Match(ex.Message);
                    if (match.Success)
                    {
                        for (int j = 0; j < match.Groups.Count; j++)
                        {
                            if (match.Groups[j].Value == columnName)
                            {
                                if (!(match.Groups[j].Index > 0 && ex.Message.Substring(match.Groups[j].Index - 1, 1)==@"."))
                                {
                                    DataControl.SetColumnError(col, ex.Message);
                                    return true;
                                }
                            }
                        }
                        return false;
                    }
                }
                return false;
            }
            // Marks every invalid property that has a column; returns false when none of them is
            // visible so the base handler is not used.
            var bizObjectPropertiesException = ex as InvalidBizObjectPropertiesException;
            if (bizObjectPropertiesException != null)
            {
                bool invalidPropertyFound = false;
                foreach (var invalidProperty in bizObjectPropertiesException.InvalidProperties)
                {
                    IDataColumn col = DataControl.Columns[invalidProperty.Name];
                    if (col != null)
                    {
                        invalidPropertyFound = true;
                        DataControl.SetColumnError(col, bizObjectPropertiesException.Message);
                    }
                }
                return invalidPropertyFound;
            }
            return base.OnSaveItemException(ex);
        }

        /// <summary>
        /// Scroll notification is locked while data reloads, so focus changes during the reload do
        /// not spread to other panels; finally unlocks it even if the reload throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RefreshData(BizObjectList bizObjectList)
        {
            LockNotifyScroll = true;
            try
            {
                base.RefreshData(bizObjectList);
            }
            finally
            {
                LockNotifyScroll = false;
            }
        }

        /// <summary>
        /// Selection queries report zero items and false while no control exists.
        /// </summary>
        protected override int SelectedItemsCount {
            get { return DataControl == null ? 0 : DataControl.SelectedItemsCount; }
        }

        protected override bool CurrentItemSelected {
            get { return (DataControl == null ? false : DataControl.CurrentItemSelected); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override BizObject[] GetSelectedItems()
        {
            return DataControl?.SelectedItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetSelectedItems(BizObject[] items)
        {
            if (DataControl != null)
            {
                DataControl.SelectedItems = items;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SelectAll()
        {
            DataControl?.SelectAll();
        }

        #endregion

        #region InitializeComponent

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DataViewForm));
            ((ISupportInitialize)(panelTop)).BeginInit();
            SuspendLayout();
            // 
            // panelTop
            // 
            panelTop.Location = new Point(0, 6);
            // 
            // designSaveBars
            // 
            designSaveBars.Stream = ((System.IO.Stream)(resources.GetObject("designSaveBars.IStream")));
            // 
            // DataViewForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Name = "DataViewForm";
            ((ISupportInitialize)(panelTop)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region CreateNewItem

        /// <summary>
        /// With in-place editing, a modified current row is saved first; if it is still modified
        /// afterwards the save failed and no new row is created. Otherwise the base form's creation
        /// path is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateNewItem()
        {
            if (EditInPlace)
            {
                if (CurrentItem != null && CurrentItem.Modified)
                {
                    SaveItem(CurrentItem, true);

                    if (CurrentItem.Modified)
                        return;
                }
                CurrentItem = CreateNewItemInstance();
            }
            else
            {
                base.CreateNewItem();
            }
        }

        /// <summary>
        /// For a tree list with a current tree node, the new item is added as that node's child
        /// inside the FindPanelDevExpressBugFix scope.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override BizObject CreateNewItemInstance()
        {
            if (DataSource is TreeObjectList)
            {
                var tree = CurrentItem as TreeObject;
                if (tree != null)
                {
                    using (FindPanelDevExpressBugFix.Enter(DataControl))
                    {
                        return tree.Children.AddNew();
                    }
                }
            }
            ((IPlugInDataForm)this).SelectedItems = null;
            // Otherwise the selection is cleared and the item is added at the list level.
            return DataSource.AddNew();
        }

        /// <summary>
        /// Hook for derived forms; the default returns an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual string GetUniqueDataParam()
        {
            return "";
        }

        #endregion

        /// <summary>
        /// Updates the status text only while the control has focus: no data, the number of
        /// selected records when more than one is selected, or the list caption with its row count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateFormView()
        {
            base.UpdateFormView();
            if (DataControl != null && DataControl.Focused)
            {
                if (DataSource == null)
                {
                    if (_noDataAvailable == null)
                    {
                        // Translated status texts are created on first use and reused afterwards.
                        _noDataAvailable = new TranslateHelper(Translate.D0000043636);
                    }
                    SetStatusText(_noDataAvailable.Value);
                }
                else
                {
                    if (DataControl.SelectedItemsCount > 1)
                    {
                        if (_recordsSelected == null)
                        {
                            _recordsSelected = new TranslateHelper(Translate.D0000043718);
                        }
                        string resultText = _recordsSelected.Value;
                        SetStatusText(String.Format(resultText, DataSource.Caption, DataControl.SelectedItemsCount));
                    }
                    else
                    {
                        if (_recordsLoaded == null)
                        {
                            _recordsLoaded = new TranslateHelper(Translate.D0000037965);
                        }
                        string resultText = _recordsLoaded.Value;
                        SetStatusText(String.Format(resultText, DataSource.Caption, DataSource.Count));
                    }
                }
            }
        }

        /// <summary>
        /// Filter panel docked at the bottom; stays null until InitFilterPanel first runs.
        /// </summary>
        private FilterPanel _filterPanel;

        /// <summary>
        /// Set by ApplyFilterToDataSource when the criteria names fields the list lacks; read and
        /// cleared by ReadFilterFromDataSource.
        /// </summary>
        private bool _fieldsMissing;

        /// <summary>
        /// True until the first data source attach in DataSource or Mixed mode has loaded the
        /// stored filter.
        /// </summary>
        private bool _openingFirstTime;

        private bool _settingsDependOnData;

        private GridDataControlSettings _gridDataControlSettings;

        private TreeListControlSettings _treeListControlSettings;

        private PivotGridControlSettings _pivotGridControlSettings;

        /// <summary>
        /// The current control; null before the first build and while the style has no control,
        /// such as CardView.
        /// </summary>
        private BaseDataControl _dataControl;

        private TranslateHelper _noDataAvailable;
        private TranslateHelper _recordsSelected;
        private TranslateHelper _recordsLoaded;
    }
}
