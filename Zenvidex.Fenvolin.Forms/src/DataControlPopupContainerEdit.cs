/*
 * Edits a grid cell that refers to another record by showing the referenced list in a drop-down
 * grid, with a select button that opens a catalog form and a search button that opens a search
 * dialog. OnShowingEditor binds the drop-down to the current record's lookup list. Each popup then
 * builds its columns, either from ColumnFieldNames or copied from the catalog form's grid, and
 * focuses the row matching the current key. Every path writes the chosen record's key into the
 * current record's lookup property. Closing the popup with Enter or a double click also saves the
 * record. _selectOk, set only by PopupContainerClosePopup and cleared on every popup, tells
 * QueryResultValue whether a close means the user confirmed a pick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Forms.GridViews;
using Zenvidex.Fenvolin.Forms.GridColumns;

namespace Zenvidex.Fenvolin.Forms
{
  /// <summary>
  /// Repository item shared by the cells of one data column; all record-specific state is read
  /// through DataControl.CurrentItem when it is needed.
  /// </summary>
  internal sealed class DataControlPopupContainerEdit : RepositoryItemPopupContainerEdit, IDataColumnLookupEditor
  {
    #region 按钮tag

    /// <summary>
    /// Values are stored boxed in EditorButton.Tag, and ButtonClick and CheckStateButton use them
    /// to tell these buttons apart from untagged ones.
    /// </summary>
    private enum ButtonTag
    {
      SelectBtn = 1,
      SearchBtn = 2
    };
    #endregion


    private readonly BaseDataColumn _baseDataColumn;

    /// <summary>
    /// Order matters: the column is stored first because SetDefaultPropertyValues reads its Name,
    /// and PopupControl must exist before CreateGridControl adds the grid to it.
    /// </summary>
    internal DataControlPopupContainerEdit(BaseDataColumn column)
      : base()
    {
      _baseDataColumn = column;
      SetDefaultPropertyValues();
      CreateGridControl(false);
      QueryPopUp += new System.ComponentModel.CancelEventHandler(DataControlPopupContainerEdit_QueryPopUp);
      QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(DataControlPopupContainerEdit_QueryResultValue);
      SetSelectButton();
      SetSearchBtn();
      ButtonClick += new ButtonPressedEventHandler(DataControlPopupContainerEdit_ButtonClick);
      KeyDown += new KeyEventHandler(DataControlPopupContainerEdit_KeyDown);
    }


    #region 设置控件默认属性
    /// <summary>
    /// Builds the popup container; the grid itself is created afterwards by CreateGridControl.
    /// </summary>
    private void SetDefaultPropertyValues()
    {
      this.AutoHeight = false;
      this.BorderStyle = BorderStyles.NoBorder;
      // The popup stays open when the user clicks outside it.
      CloseOnOuterMouseClick = false;
      this.Name = "PopupEdit_" + DataColumn.Name;

      PopupControl = new PopupContainerControl();
      PopupControl.Controls.Add(GridCtrl);
      PopupControl.Location = new System.Drawing.Point(48, 24);
      PopupControl.Name = "PopupControl_";
      PopupControl.Size = new System.Drawing.Size(344, 256);
      PopupControl.TabIndex = 4;
    }

    /// <summary>
    /// Also rebuilds the grid when FillColumnsFromLookupForm switches between a plain and a banded
    /// view: the old grid is taken out of the popup and its data source is moved to the new one. On
    /// the first call GridCtrl is null, so nothing is carried over.
    /// </summary>
    private void CreateGridControl(bool banded)
    {
      BizObjectList bList = null;
      if (GridCtrl != null)
      {
        PopupControl.Controls.Remove(GridCtrl);
        bList = (BizObjectList)GridCtrl.DataSource;
      }
      GridCtrl = new SafeGridControl();
      GridCtrl.Dock = DockStyle.Fill;
      GridCtrl.EmbeddedNavigator.Name = "";
      GridCtrl.Location = new System.Drawing.Point(0, 0);

      if (banded)
        GridView = new InternalAdvBandedGridView();
      else
        GridView = new InternalGridView();

      GridView.GridControl = GridCtrl;
      GridView.GroupCount = 1;
      GridView.Name = "grdPopupEditView_";
      GridView.OptionsBehavior.AllowIncrementalSearch = true;
      // The list is read-only, so Enter and double click act as selection instead of starting cell
      // editing.
      GridView.OptionsBehavior.Editable = false;
      GridView.OptionsSelection.InvertSelection = true;
      GridView.OptionsView.ShowGroupPanel = false;
      GridCtrl.ShowOnlyPredefinedDetails = true;

      GridView.DoubleClick += new EventHandler(GridViewPopup_DoubleClick);
      GridView.KeyDown += new KeyEventHandler(GridViewPopup_KeyDown);

      GridCtrl.MainView = GridView;
      GridCtrl.Name = "grdcPopupEdit_";
      GridCtrl.Size = new System.Drawing.Size(344, 256);
      GridCtrl.TabIndex = 1;
      GridCtrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            GridView
            });

      PopupControl.Controls.Add(GridCtrl);
      // Rebinds the list kept from the old grid so a view switch does not empty the drop-down.
      if (bList != null)
        GridCtrl.DataSource = bList;
    }

    /// <summary>
    /// Enter confirms the focused row as the choice.
    /// </summary>
    void GridViewPopup_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
        PopupContainerClosePopup();
    }

    /// <summary>
    /// Only a double click on a data row counts; clicks on headers or empty space leave the popup
    /// open.
    /// </summary>
    void GridViewPopup_DoubleClick(object sender, EventArgs e)
    {
      if (GridView.CalcHitInfo(GridCtrl.PointToClient(Control.MousePosition)).InRow)
        PopupContainerClosePopup();
    }
    #endregion

    #region 数据成员
    private BaseDataColumn DataColumn
    {
      get { return _baseDataColumn; }
    }

    private DevExpress.XtraGrid.GridControl _gridCtrl;
    private DevExpress.XtraGrid.GridControl GridCtrl
    {
      get { return _gridCtrl; }
      set { _gridCtrl = value; }
    }

    private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
    private DevExpress.XtraGrid.Views.Grid.GridView GridView
    {
      get { return _gridView; }
      set { _gridView = value; }
    }

    /// <summary>
    /// List that holds the records being edited, meaning the owner of the lookup reference, not the
    /// referenced records.
    /// </summary>
    private BizObjectList ColumnDataSource
    {
      get { return DataColumn.Columns.Owner.DataSource; }
    }

    /// <summary>
    /// Setter skips the assignment when the same list is already bound, so repeated editor openings
    /// do not rebind the grid.
    /// </summary>
    private BizObjectList LookupDataSource
    {
      get
      {
        return (BizObjectList)GridCtrl.DataSource;
      }
      set
      {
        if (GridCtrl.DataSource != value)
        {
          GridCtrl.DataSource = value;
        }
      }
    }

    private BaseDataControl DataControl
    {
      get { return DataColumn.Columns.Owner; }
    }

    private PropertyDef _displayPropertyDef;
    /// <summary>
    /// Property definition of the edited column, looked up by column name once and cached.
    /// </summary>
    private PropertyDef DisplayPropertyDef
    {
      get
      {
        if (_displayPropertyDef == null)
        {
          _displayPropertyDef = ColumnDataSource.PropertyDefs[DataColumn.Name];
        }
        return _displayPropertyDef;
      }
    }

    private LookupPropertyDef _lookupPropertyDef = null;
    /// <summary>
    /// Finds the lookup definition whose DisplayProperty names this column's property, scanning the
    /// owner list's definitions. A match is cached; with no match the result stays null and the
    /// scan repeats on the next read.
    /// </summary>
    private LookupPropertyDef LookupPropertyDef
    {
      get
      {
        if (_lookupPropertyDef == null)
        {
          for (int i = 0; i < ColumnDataSource.PropertyDefs.Count; i++)
          {
            LookupPropertyDef lpd = ColumnDataSource.PropertyDefs[i] as LookupPropertyDef;
            if (lpd != null && lpd.DisplayProperty == DisplayPropertyDef.Name)
            {
              _lookupPropertyDef = lpd;
              break;
            }
          }
        }
        return _lookupPropertyDef;
      }
    }

    private string[] _columnFieldNames = null;

    /// <summary>
    /// Assigning a different array clears _initialized, so the next popup rebuilds the columns. The
    /// comparison is by reference, so changing the contents of the same array has no effect.
    /// </summary>
    public string[] ColumnFieldNames
    {
      get { return _columnFieldNames; }
      set
      {
        if (_columnFieldNames != value)
        {
          _columnFieldNames = value;
          _initialized = false;
        }
      }
    }

    /// <summary>
    /// Null when the data control has no current record. Otherwise it is the current record's
    /// lookup value, which holds the referenced record's key.
    /// </summary>
    internal LookupFieldProperty LookupFieldProperty
    {
      get { return DataControl.CurrentItem == null ? null : (LookupFieldProperty)DataControl.CurrentItem[LookupPropertyDef.Name]; }
    }

    private string _defaultLookupFormType = null;
    /// <summary>
    /// Derived lazily from the current reference's object type through its catalog form. When a
    /// form type is found, the select and search buttons are enabled. The setter drops the resolved
    /// form so a new type yields a new form.
    /// </summary>
    internal string DefaultLookupFormType
    {
      get
      {
        if (string.IsNullOrEmpty(_defaultLookupFormType) && LookupFieldProperty != null && LookupFieldProperty.ObjectType != SystemObjectTypes.Unknown)
        {
          Type lkFormType = ObjectTypeParamList.GetObjectTypeParams(LookupFieldProperty.ObjectType).CatalogForm;
          if (lkFormType != null)
          {
            _defaultLookupFormType = lkFormType.ToString();
            CheckStateButton(!string.IsNullOrEmpty(_defaultLookupFormType));
          }
        }
        return _defaultLookupFormType;
      }
      set
      {
        if (_defaultLookupFormType != value)
        {
          _defaultLookupFormType = value;
          LookupForm = null;
        }
      }
    }
    private IPlugInForm _lookupForm;
    /// <summary>
    /// Resolved once per form type from the parent form's extensible forms by type name. The result
    /// is null when no form type is known.
    /// </summary>
    private IPlugInForm LookupForm
    {
      get
      {
        if (_lookupForm == null && !string.IsNullOrEmpty(DefaultLookupFormType))
        {
          _lookupForm = DataControl.ParentForm.ExtensibleForms.GetForm(DefaultLookupFormType, true);
        }
        return _lookupForm;
      }
      set
      {
        if (_lookupForm != value)
        {
          _lookupForm = value;
        }
      }
    }

    #endregion

    #region IDataColumnLookupEditor 成员


    EventHandler _valueChanged = null;

    /// <summary>
    /// Hooks EditValueChanged only when the first handler arrives and unhooks it when the last one
    /// leaves. Removing before adding keeps one handler from being registered twice.
    /// </summary>
    public event EventHandler ValueChanged
    {
      add
      {
        if (_valueChanged == null)
          EditValueChanged += new EventHandler(DataControlPopupContainerEdit_EditValueChanged);
        _valueChanged -= value;
        _valueChanged += value;
      }
      remove
      {
        _valueChanged -= value;
        if (_valueChanged == null)
          EditValueChanged -= new EventHandler(DataControlPopupContainerEdit_EditValueChanged);
      }
    }

    #endregion

    /// <summary>
    /// Raised with the data column, not the editor, as the sender.
    /// </summary>
    private void RaiseValueChangedEvent()
    {
      _valueChanged?.Invoke(DataColumn, new EventArgs());
    }

    #region 弹出表单参数
    /// <summary>
    /// Copies every parameter of the lookup list into the form parameters by name. When the
    /// reference is set, it adds a filter on fIndex: a current key of 42 gives Filter_fPath
    /// "fIndex" and Filter_fValue 42, so the catalog opens positioned on or filtered to that
    /// record.
    /// </summary>
    private void FillFormParams(PlugInFormParams formParams)
    {
      if (LookupDataSource == null) return;
      for (int i = 0; i < LookupDataSource.Params.Count; i++)
      {
        formParams[LookupDataSource.Params[i].Name].Value = LookupDataSource.Params[i].Value;
      }
      if (!LookupFieldProperty.IsNull)
      {
        formParams["Filter_fPath"].AsString = "fIndex";
        formParams["Filter_fValue"].AsLongInt = LookupFieldProperty.AsLongInt;
      }
    }
    #endregion

    #region 查看/编辑
    /// <summary>
    /// Opens the catalog form modally with fresh parameters. On OK, the key of the first selected
    /// record is written into the reference, the active editor is refreshed and ValueChanged is
    /// raised. Cancel or an empty selection changes nothing.
    /// </summary>
    private void SelectObject()
    {
      if (LookupForm == null) return;
      OpenLookupForm();
      if (LookupForm.ShowDialog() == PlugInFormShowResult.Ok)
      {
        BizObject[] objs = ((IPlugInDataForm)LookupForm).SelectedItems;
        if (objs == null || objs.Length == 0)
          return;

        // Only the first record is used when several are selected.
        LookupFieldProperty.Value = objs[0][PropertyRole.ID].Value;
        RefreshControl();
        RaiseValueChangedEvent();
      }
    }

    /// <summary>
    /// Runs the search dialog over the same list the drop-down shows. A found record's key is
    /// written into the reference, the popup is closed without marking a confirmed pick, so the
    /// focused row does not replace the found key, and listeners are notified.
    /// </summary>
    private void SearchObject()
    {
      if (LookupDataSource == null) return;
      BizObject obj = SearchForm.ShowSearchDialog(DataControl.ParentForm.ExtensibleApplication, LookupDataSource);
      if (obj != null)
      {
        LookupFieldProperty.Value = obj[PropertyRole.ID].Value;
        PopupControl.OwnerEdit?.ClosePopup();
        RefreshControl();
        RaiseValueChangedEvent();
      }
    }
    #endregion

    #region 刷新
    /// <summary>
    /// Opens and at once closes the popup of the active cell editor, when it is a
    /// PopupContainerEdit, inside BeginUpdate and EndUpdate. The finally keeps the update calls
    /// paired if either step throws.
    /// </summary>
    void RefreshControl()
    {
      DataControl.BeginUpdate();
      try
      {
        PopupContainerEdit edit = DataControl.ActiveEditor as PopupContainerEdit;
        if (edit != null)
        {
          edit.ShowPopup();
          edit.ClosePopup();
        }
      }
      finally
      {
        DataControl.EndUpdate();
      }
    }
    #endregion

    /// <summary>
    /// Buttons without a tag, such as the editor's own drop-down button, fall through and keep
    /// their default behavior.
    /// </summary>
    void DataControlPopupContainerEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      if (e.Button.Tag != null)
      {
        switch ((ButtonTag)Tools.Converter.ToInt32(e.Button.Tag))
        {
          case ButtonTag.SelectBtn:
            SelectObject();
            break;
          case ButtonTag.SearchBtn:
            SearchObject();
            break;
        }
      }
    }

    /// <summary>
    /// Ctrl+F searches and a plain Space opens the catalog. SuppressKeyPress keeps the key from
    /// reaching the text box. Both shortcuts are ignored while the editor is read-only.
    /// </summary>
    void DataControlPopupContainerEdit_KeyDown(object sender, KeyEventArgs e)
    {
      //搜索
      if (e.KeyCode == Keys.F && e.Control && !e.Alt && !e.Shift && !ReadOnly)
      {
        e.SuppressKeyPress = true;
        e.Handled = true;
        SearchObject();
      }

      //选取
      if (e.KeyCode == Keys.Space && !e.Control && !e.Alt && !e.Shift && !ReadOnly)
      {
        e.SuppressKeyPress = true;
        e.Handled = true;
        SelectObject();
      }
    }


    #region GridView

    /// <summary>
    /// Marks the close as a confirmed pick before closing, so QueryResultValue writes the focused
    /// row. It does nothing when the popup is not attached to an editor.
    /// </summary>
    void PopupContainerClosePopup()
    {
      if (PopupControl.OwnerEdit == null) return;
      _selectOk = true;
      PopupControl.OwnerEdit.ClosePopup();
    }

    void DataControlPopupContainerEdit_EditValueChanged(object sender, EventArgs e)
    {
      RaiseValueChangedEvent();
    }

    /// <summary>
    /// Clears _selectOk so a close by Escape or focus loss does not change the value. Columns come
    /// from ColumnFieldNames when set, otherwise from the catalog form. Then the row holding the
    /// current key is focused.
    /// </summary>
    void DataControlPopupContainerEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
    {
      _selectOk = false;
      if (LookupDataSource == null) return;
      if (ColumnFieldNames != null && ColumnFieldNames.Length > 0)
        InitializeColumns();
      else
        FillColumnsFromLookupForm();

      if (!LookupFieldProperty.IsNull)
      {
        // Looks for at most one record whose fIndex equals the current key. Its list index is
        // turned into a row handle, so the focus lands correctly even with grouping.
        BizObject[] objs = LookupDataSource.QuickSearch(new string[] { "fIndex" }, new object[] { LookupFieldProperty.Value }, 1);
        if (objs != null && objs.Length > 0)
        {
          GridView.FocusedRowHandle = GridView.GetRowHandle(objs[0].Index);
        }
      }
    }

    /// <summary>
    /// Writes only after a confirmed close. A negative handle means a group row or no focus. The
    /// handle is mapped back to a list index and checked against the list size, and the fIndex of
    /// that record becomes the reference before the current record is saved inside an update block.
    /// </summary>
    void DataControlPopupContainerEdit_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
    {
      if (!_selectOk)
        return;
      if (GridView.FocusedRowHandle < 0)
        return;
      int objIndex = GridView.GetDataSourceRowIndex(GridView.FocusedRowHandle);
      if (objIndex == int.MinValue || objIndex >= LookupDataSource.Count)
        return;
      LookupFieldProperty.Value = LookupDataSource[objIndex]["fIndex"].Value;
      DataControl.BeginUpdate();
      try
      {
        DataControl.SaveItem(DataControl.CurrentItem, false);
      }
      finally
      {
        DataControl.EndUpdate();
      }
    }


    /// <summary>
    /// Set by PopupContainerClosePopup and cleared at each popup, so it reflects only the close
    /// that ends the current popup.
    /// </summary>
    private bool _selectOk = false;
    /// <summary>
    /// True once columns are built for the current ColumnFieldNames; reset when those names change.
    /// </summary>
    private bool _initialized = false;
    /// <summary>
    /// Builds columns at most once until ColumnFieldNames changes. The columns are cleared before
    /// the data source check, so with no list the grid is left without columns. Names that are not
    /// field definitions of the lookup list are skipped.
    /// </summary>
    void InitializeColumns()
    {
      if (_initialized) return;
      GridView.Columns.Clear();
      if (LookupDataSource == null) return;
      if (ColumnFieldNames != null && ColumnFieldNames.Length > 0)
      {
        for (int i = 0; i < ColumnFieldNames.Length; i++)
        {
          FieldPropertyDef fieldPropDef = LookupDataSource.PropertyDefs[ColumnFieldNames[i]] as FieldPropertyDef;
          if (fieldPropDef != null)
            AddLookupColumn(fieldPropDef);
        }
      }
      else
      {
        for (int i = 0; i < LookupDataSource.PropertyDefs.Count; i++)
        {
          FieldPropertyDef fieldPropDef = LookupDataSource.PropertyDefs[i] as FieldPropertyDef;
          if (fieldPropDef != null)
          {
            switch (fieldPropDef.PropertyType)
            {
              case PropertyType.Text:
              case PropertyType.SmallInt:
              case PropertyType.Float:
              case PropertyType.Date:
              case PropertyType.DateTime:
              case PropertyType.Currency:
              case PropertyType.Decimal:
                AddLookupColumn(fieldPropDef);
                break;
              default:
                break;
            }
          }
        }
      }
      _initialized = true;
    }

    /// <summary>
    /// Copies the column layout of the catalog form's grid. For a multi-form it uses the master
    /// form's grid, otherwise the form's own. The form is opened to obtain that grid. _initialized
    /// is set but not checked, so the layout is copied again on each popup.
    /// </summary>
    void FillColumnsFromLookupForm()
    {
      if (string.IsNullOrEmpty(DefaultLookupFormType) || LookupDataSource == null) return;
      if (LookupForm != null)
      {
        OpenLookupForm();
        IDataControl control = null;
        IPlugInMultiForm mForm = LookupForm as IPlugInMultiForm;
        IPlugInDataViewForm form = mForm != null ? mForm.MasterForm as IPlugInDataViewForm : null;
        if (form != null)
          control = form.DataControl;
        else
        {
          IPlugInDataViewForm dataViewForm = LookupForm as IPlugInDataViewForm;
          if (dataViewForm != null)
            control = dataViewForm.DataControl;
        }
        if (control != null)
        {
          GridView.Columns.Clear();
          // A banded source grid needs a banded view here, so the grid is recreated when its kind
          // differs from the current view.
          bool banded = control is IBandedGridControl;
          KeyValueList kvBandedColumn = null;
          if (banded)
          {
            if (GridView is InternalGridView)
              CreateGridControl(banded);
            IBandedGridControl bandedGridCtrl = (IBandedGridControl)control;
            // Maps each band name to the band created here, so copied columns can find the band of
            // the same name.
            kvBandedColumn = new KeyValueList();
            ((InternalAdvBandedGridView)GridView).Bands.Clear();
            for (int i = 0; i < bandedGridCtrl.Bands.Count; i++)
            {
              GridBand bandCol = ((InternalAdvBandedGridView)GridView).Bands.CreateBand();
              bandCol.Name = bandedGridCtrl.Bands[i].Name;
              bandCol.Caption = bandedGridCtrl.Bands[i].Caption;
              ((InternalAdvBandedGridView)GridView).Bands.Add(bandCol);
              kvBandedColumn.Add(new KeyValuePair(bandCol.Name, bandCol));
            }
          }
          else
          {
            if (GridView is InternalAdvBandedGridView)
              CreateGridControl(banded);
          }
          for (int i = 0; i < control.Columns.Count; i++)
          {
            // Source columns with no matching field definition in the lookup list are skipped and
            // get no band.
            FieldPropertyDef fieldPropDef = LookupDataSource.PropertyDefs[control.Columns[i].Name] as FieldPropertyDef;
            if (fieldPropDef != null)
            {
              GridColumn newlookupColumn = AddLookupColumn(fieldPropDef);
              if (banded)
                ((GridBand)kvBandedColumn[((IGridColumn)control.Columns[i]).Band.Name].Value).Columns.Add((BandedGridColumn)newlookupColumn);
            }
          }
        }
        _initialized = true;
      }
    }

    /// <summary>
    /// Returns the existing column when one already shows this field, so duplicate names do not add
    /// columns. Otherwise it picks a banded or plain column to match the view, then an editor,
    /// format and width by property type, and appends the column as visible.
    /// </summary>
    private GridColumn AddLookupColumn(PropertyDef propDef)
    {
      foreach (GridColumn existingColum in GridView.Columns)
      {
        if (existingColum.FieldName == propDef.Name)
        {
          return existingColum;
        }
      }
      GridColumn gridColumn;
      if (GridView is DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)
        gridColumn = new InternalBandedGridColumn();
      else
        gridColumn = new InternalGridColumn();
      gridColumn.Caption = propDef.Caption;
      switch (propDef.PropertyType)
      {
        case PropertyType.Boolean:
          gridColumn.Width = 80;
          RepositoryItemCheckEdit bEdit = new RepositoryItemCheckEdit();
          bEdit.NullStyle = StyleIndeterminate.Inactive;
          GridCtrl.RepositoryItems.Add(bEdit);
          gridColumn.ColumnEdit = bEdit;
          break;
        case PropertyType.SmallInt:
        case PropertyType.Integer:
        case PropertyType.LongInt:
          // Columns with the Masterstay role become narrow image combo columns with filtering and
          // sorting turned off.
          if (propDef.PropertyRole == PropertyRole.ImageIndex)
          {
            gridColumn.Width = 40;
            gridColumn.OptionsFilter.AllowFilter = false;
            gridColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
            gridColumn.DisplayFormat.FormatType = FormatType.Custom;
            RepositoryItemImageComboBox comboEdit = new RepositoryItemImageComboBox();
            comboEdit.AutoHeight = true;
            comboEdit.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            GridCtrl.RepositoryItems.Add(comboEdit);
            gridColumn.ColumnEdit = comboEdit;
          }
          else
          {
            RepositoryItemSpinEdit integerRepository = new RepositoryItemSpinEdit();
            GridCtrl.RepositoryItems.Add(integerRepository);
            gridColumn.ColumnEdit = integerRepository;
            gridColumn.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn.ColumnEdit = new RepositoryItemCalcEdit();
            gridColumn.DisplayFormat.FormatString = propDef.Mask;
            gridColumn.Width = 80;
          }
          break;
        case PropertyType.Float:
        case PropertyType.Currency:
          gridColumn.DisplayFormat.FormatType = FormatType.Numeric;
          RepositoryItemCalcEdit calcRepository = new RepositoryItemCalcEdit();
          GridCtrl.RepositoryItems.Add(calcRepository);
          gridColumn.ColumnEdit = calcRepository;
          gridColumn.DisplayFormat.FormatString = propDef.Mask;
          gridColumn.Width = 80;
          break;
        case PropertyType.Text:
          RepositoryItemTextEdit strRepository = new RepositoryItemTextEdit();
          GridCtrl.RepositoryItems.Add(strRepository);
          gridColumn.ColumnEdit = strRepository;
          if (!string.IsNullOrEmpty(propDef.Mask))
          {
            gridColumn.DisplayFormat.FormatType = FormatType.Custom;
            gridColumn.DisplayFormat.FormatString = propDef.Mask;
          }
          gridColumn.Width = 120;
          break;
        case PropertyType.Date:
        case PropertyType.DateTime:
        case PropertyType.Time:
          gridColumn.DisplayFormat.FormatType = FormatType.DateTime;
          RepositoryItemDateEdit dateRepository = new RepositoryItemDateEdit();
          GridCtrl.RepositoryItems.Add(dateRepository);
          gridColumn.ColumnEdit = dateRepository;
          gridColumn.DisplayFormat.FormatString = propDef.Mask;
          gridColumn.Width = 100;
          break;
        default:
          gridColumn.ColumnEdit = new RepositoryItemTextEdit();
          if (!string.IsNullOrEmpty(propDef.Mask))
          {
            gridColumn.DisplayFormat.FormatType = FormatType.Custom;
            gridColumn.DisplayFormat.FormatString = propDef.Mask;
          }
          gridColumn.Width = 80;
          break;
      }

      // The edit format mirrors the display format chosen above, so a value looks the same in both
      // modes.
      gridColumn.ColumnEdit.EditFormat.FormatType = gridColumn.DisplayFormat.FormatType;
      gridColumn.ColumnEdit.EditFormat.FormatString = gridColumn.DisplayFormat.FormatString;

      // A property with its own format provider overrides the type-based format and editor, and
      // uses a plain text editor at width 100.
      if (propDef.FormatProvider != null)
      {
        gridColumn.DisplayFormat.FormatType = FormatType.None;
        gridColumn.DisplayFormat.FormatString = propDef.FormatString;
        gridColumn.DisplayFormat.Format = propDef.FormatProvider;
        gridColumn.ColumnEdit = new RepositoryItemTextEdit();
        gridColumn.Width = 100;
      }
      gridColumn.ToolTip = propDef.Description;
      gridColumn.FieldName = propDef.Name;
      gridColumn.Visible = true;
      // The count is read before Add, so with three columns the new one gets index 3 and appears
      // last.
      gridColumn.VisibleIndex = GridView.Columns.Count;
      GridView.Columns.Add(gridColumn);
      return gridColumn;
    }

    /// <summary>
    /// Enables or disables the select and search buttons together. The direct unboxing to ButtonTag
    /// relies on the tags having been stored as ButtonTag values by SetSearchBtn and
    /// SetSelectButton.
    /// </summary>
    private void CheckStateButton(bool enabled)
    {
      if (this.Buttons == null)
        return;
      for (int i = 0; i < this.Buttons.Count; i++)
      {
        if (this.Buttons[i].Tag != null)
        {
          if ((ButtonTag)this.Buttons[i].Tag == ButtonTag.SelectBtn || (ButtonTag)this.Buttons[i].Tag == ButtonTag.SearchBtn)
            this.Buttons[i].Enabled = enabled;
        }
      }
    }

    /// <summary>
    /// Tagged so ButtonClick routes it to SearchObject.
    /// </summary>
    void SetSearchBtn()
    {
      EditorButton btn = new EditorButton(ButtonPredefines.Glyph);
      btn.Tag = ButtonTag.SearchBtn;
      btn.Image = (Image)CommonResources.Resources["button_find"];
      Buttons.Add(btn);
    }

    /// <summary>
    /// Uses the predefined Close glyph and is tagged so ButtonClick routes it to SelectObject.
    /// </summary>
    void SetSelectButton()
    {
      EditorButton btn = new EditorButton(ButtonPredefines.Close);
      btn.Tag = ButtonTag.SelectBtn;
      Buttons.Add(btn);
    }

    #endregion

    /// <summary>
    /// Must run before the editor opens for a record, because it needs a current item. It binds the
    /// drop-down to that record's lookup list and clears the form type, so the next read re-derives
    /// it from this record's object type and a new catalog form is resolved.
    /// </summary>
    internal void OnShowingEditor()
    {
      LookupDataSource = LookupFieldProperty.LookupBizObjectList;
      DefaultLookupFormType = null;
    }

    /// <summary>
    /// Builds new parameters on every call, so the form always sees the current list parameters and
    /// key filter.
    /// </summary>
    void OpenLookupForm()
    {
      if (LookupForm == null) return;
      PlugInFormParams formParams = new PlugInFormParams();
      FillFormParams(formParams);
      LookupForm.OpenForm(formParams);
    }
  }
}
