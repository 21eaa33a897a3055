/*
 * Shows business records in a DevExpress pivot grid and adapts it to the application's generic
 * data-control contract. The grid is built in CreateControl; event wiring, cell painting, layout
 * persistence and export all act on that one instance. Record-level members such as current item,
 * selection and editing are inert, and navigation only moves the focused cell. Layout is saved as
 * two values, the grid's own layout stream and a binary list of field placements, both under a key
 * from PivotGridSaveName. A default layout is captured on the first restore and is what
 * ResetControl rolls back to.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using PivotArea = DevExpress.XtraPivotGrid.PivotArea;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms {
  /// <summary>
  /// Abstract pivot-grid data control; all members that touch the grid assume CreateControl has
  /// already run and set _pivotGridCtrl.
  /// </summary>
  internal abstract class CustomPivotGridControl : BaseDataControl, IPivotGridControl, IDataExport {
    /// <summary>
    /// Tag put on the injected menu item so that PivotGridCtrl_ShowMenu can tell the item is
    /// already in a menu and not insert it twice.
    /// </summary>
    readonly Guid _hideAllFieldsMenuId = new Guid(@"11F43917-C820-4ef5-820C-E1884919C01A");
    readonly PivotGridControlOptions _pivotGridControlOptions;
    /// <summary>
    /// Read once at construction; when true, the save key also includes a data-specific parameter
    /// from the parent form.
    /// </summary>
    readonly bool _settingsDependOnData;
    ImageList _imageList = new ImageList();
    DevExpress.XtraPivotGrid.PivotGridControl _pivotGridCtrl;
    /// <summary>
    /// Layout snapshot taken before the first saved layout is applied; ResetControl restores from
    /// it.
    /// </summary>
    MemoryStream _defaultPivotGridLayout;
    DXMenuItem _hideAllFields;

    /// <summary>
    /// If the parent form is not a DataViewForm, _settingsDependOnData keeps its default of false.
    /// </summary>
    internal CustomPivotGridControl(Control parent): base(parent) {
      _pivotGridControlOptions = new PivotGridControlOptions(this);
      DataViewForm dataViewForm = ParentForm as DataViewForm;
      if (dataViewForm != null)
        _settingsDependOnData = dataViewForm.SettingsDependOnData;
    }

    internal DevExpress.XtraPivotGrid.PivotGridControl RealPivotGridControl => _pivotGridCtrl;

    public override bool Bof => _pivotGridCtrl.Cells.FocusedCell.X == 0;

    public override bool Eof => _pivotGridCtrl.Cells.FocusedCell.X == _pivotGridCtrl.Cells.ColumnCount - 1;

    /// <summary>
    /// Getter yields null before the grid exists or when the bound object is not a BizObjectList;
    /// the setter always detaches handlers first, even when value is null.
    /// </summary>
    public override BizObjectList DataSource {
      get => _pivotGridCtrl?.DataSource as BizObjectList;
      set {
        SetDataSourceEventHandler(false);
        if (_pivotGridCtrl.DataSource != null) {
          var oldDataSource = (BizObjectList)_pivotGridCtrl.DataSource;
          // The old list is unbound before Close so the grid no longer reads from a closed list.
          _pivotGridCtrl.DataSource = null;
          oldDataSource.Close();
        }
        if (value != null) {
          SetDataSourceEventHandler(true, value);
          // SendReset is set on the new list before the grid binds to it.
          value.SendReset = true;
          _pivotGridCtrl.DataSource = value;
          // Locked suppresses the DataChanged notification; CurrentItem is always null here, so
          // the event carries null.
          if (!Locked)
            ExecEventHandler(DataControlEventType.FocusedRowChanged, CurrentItem, new PlugInFormEventArgsCode(PlugInFormEventType.Custom, CurrentItem));
        }
      }
    }

    /// <summary>
    /// Pivot cells do not map to single records, so the selection and current-item members report
    /// nothing and their setters discard the value.
    /// </summary>
    public override BizObject[] SelectedItems {
      get => null;
      set { }
    }

    public override BizObject CurrentItem {
      get => null;
      set { }
    }

    public override IDataColumn FocusedColumn {
      get => null;
      set { }
    }

    public override int SelectedItemsCount => 0;

    public override bool CurrentItemSelected => false;

    public override ImageList ImageList {
      get => _imageList;
      set {
        if (_imageList == value)
          return;
        _imageList = value;
      }
    }

    public override bool Focused => _pivotGridCtrl.Focused;

    public override IDataOptions Options => _pivotGridControlOptions;

    /// <summary>
    /// Both this property and the explicit IPivotGridControl.Options return the same options object
    /// as Options.
    /// </summary>
    public IPivotGridOptions PivotGridOptions => _pivotGridControlOptions;
    IPivotGridOptions IPivotGridControl.Options => _pivotGridControlOptions;

    /// <summary>
    /// Data fields are placed in the column area with their header hidden, and the popup-menu hook
    /// is attached here so every menu the grid shows passes through PivotGridCtrl_ShowMenu.
    /// </summary>
    protected override Control CreateControl() {
      _pivotGridCtrl = new DevExpress.XtraPivotGrid.PivotGridControl {
        Name = "_pivotGridCtrl"
      };
      _pivotGridCtrl.OptionsDataField.Area = PivotDataArea.ColumnArea;
      _pivotGridCtrl.OptionsDataField.DataFieldArea = PivotArea.ColumnArea;
      _pivotGridCtrl.OptionsDataField.DataFieldAreaIndex = -1;
      _pivotGridCtrl.OptionsDataField.DataFieldVisible = false;
      _pivotGridCtrl.TabIndex = 0;
      _pivotGridCtrl.PopupMenuShowing += PivotGridCtrl_ShowMenu;

      return _pivotGridCtrl;
    }

    /// <summary>
    /// The menu item is built lazily once and reused across menus. It is inserted at index 2 only
    /// when the menu already has more than two items, so a menu with exactly two items gets
    /// nothing.
    /// </summary>
    void PivotGridCtrl_ShowMenu(object sender, PopupMenuShowingEventArgs e) {
      if (e.Menu == null)
        return;

      if (_hideAllFields == null) {
        _hideAllFields = new DXMenuItem((string)(Translate)@"隐藏所有字段");
        _hideAllFields.Click += HideAllFields_Click;
        _hideAllFields.Tag = _hideAllFieldsMenuId;
      }

      // A menu that already holds an item carrying the GUID tag is left unchanged, which stops the
      // item from being added twice.
      foreach (DXMenuItem item in e.Menu.Items) {
        if ((item.Tag != null) && item.Tag.ToString() == _hideAllFieldsMenuId.ToString())
          return;
      }

      if (e.Menu.Items.Count > 2)
        e.Menu.Items.Insert(2, _hideAllFields);

    }

    /// <summary>
    /// Hides every field, so the grid is left with no field in any area until the user shows some
    /// again.
    /// </summary>
    void HideAllFields_Click(object sender, EventArgs e) {
      if (_pivotGridCtrl.Fields.Count > 0) {
        foreach (PivotGridField field in _pivotGridCtrl.Fields) {
          field.Visible = false;
        }
      }
    }

    /// <summary>
    /// Searches the bound list for at most one object whose named property equals value; with no
    /// data source or no hit it returns false.
    /// </summary>
    public override bool Locate(string name, object value) {
      BizObject[] bizObjects = DataSource?.QuickSearch(
          new[] {
                        name
                    }, new[] {
                        value
                    }
          , 1);
      if (bizObjects != null && bizObjects.Length > 0) {
        CurrentItem = bizObjects[0];
        return true;
      }
      return false;
    }

    /// <summary>
    /// Moves the focused cell one step along X and keeps Y; at the boundary checked by Eof it
    /// returns false without moving.
    /// </summary>
    public override bool MoveNext() {
      if (Eof)
        return false;
      _pivotGridCtrl.Cells.FocusedCell = new Point(_pivotGridCtrl.Cells.FocusedCell.X + 1, _pivotGridCtrl.Cells.FocusedCell.Y);
      return true;
    }

    /// <summary>
    /// Mirror of MoveNext: steps X back by one unless Bof already holds.
    /// </summary>
    public override bool MovePrior() {
      if (Bof)
        return false;
      _pivotGridCtrl.Cells.FocusedCell = new Point(_pivotGridCtrl.Cells.FocusedCell.X - 1, _pivotGridCtrl.Cells.FocusedCell.Y);
      return true;

    }

    public override bool MoveLast() {
      if (Eof)
        return false;
      _pivotGridCtrl.Cells.FocusedCell = new Point(_pivotGridCtrl.Cells.ColumnCount - 1, _pivotGridCtrl.Cells.FocusedCell.Y);
      return true;
    }

    public override bool MoveFirst() {
      if (Bof)
        return false;
      _pivotGridCtrl.Cells.FocusedCell = new Point(0, _pivotGridCtrl.Cells.FocusedCell.Y);
      return true;
    }

    /// <summary>
    /// Each case removes the handler before adding it, so repeated calls leave exactly one
    /// subscription. GetCellParams maps to the grid's CustomDrawCell and LeaveFocus maps to Leave.
    /// </summary>
    internal override void AddControlEventHandler(DataControlEventType eventType) {
      switch (eventType) {
        case DataControlEventType.MouseDoubleClick:
          _pivotGridCtrl.MouseDoubleClick -= PivotGridCtrl_MouseDoubleClick;
          _pivotGridCtrl.MouseDoubleClick += PivotGridCtrl_MouseDoubleClick;
          break;
        case DataControlEventType.MouseUp:
          _pivotGridCtrl.MouseUp -= PivotGridCtrl_MouseUp;
          _pivotGridCtrl.MouseUp += PivotGridCtrl_MouseUp;
          break;
        case DataControlEventType.KeyDown:
          _pivotGridCtrl.KeyDown -= PivotGridCtrl_KeyDown;
          _pivotGridCtrl.KeyDown += PivotGridCtrl_KeyDown;
          break;
        case DataControlEventType.DragEnter:
          _pivotGridCtrl.DragEnter -= PivotGridCtrl_DragEnter;
          _pivotGridCtrl.DragEnter += PivotGridCtrl_DragEnter;
          break;
        case DataControlEventType.DragDrop:
          _pivotGridCtrl.DragDrop -= PivotGridCtrl_DragDrop;
          _pivotGridCtrl.DragDrop += PivotGridCtrl_DragDrop;
          break;
        case DataControlEventType.DragOver:
          _pivotGridCtrl.DragOver -= PivotGridCtrl_DragOver;
          _pivotGridCtrl.DragOver += PivotGridCtrl_DragOver;
          break;
        case DataControlEventType.DragLeave:
          _pivotGridCtrl.DragLeave -= PivotGridCtrl_DragLeave;
          _pivotGridCtrl.DragLeave += PivotGridCtrl_DragLeave;
          break;
        case DataControlEventType.GetCellParams:
          _pivotGridCtrl.CustomDrawCell -= PivotGridCtrl_CustomDrawCell;
          _pivotGridCtrl.CustomDrawCell += PivotGridCtrl_CustomDrawCell;
          break;
        case DataControlEventType.LeaveFocus:
          _pivotGridCtrl.Leave -= PivotGridCtrl_LeaveFocus;
          _pivotGridCtrl.Leave += PivotGridCtrl_LeaveFocus;
          break;
        default:
          break;
      }
    }

    void PivotGridCtrl_LeaveFocus(object sender, EventArgs e) {
      InternalDataControlEvents.RaiseLeaveFocus(this, e);
    }

    /// <summary>
    /// Detaches the handler that AddControlEventHandler attached for the given event type; unknown
    /// types are ignored.
    /// </summary>
    internal override void RemoveControlEventHandler(DataControlEventType eventType) {
      switch (eventType) {
        case DataControlEventType.MouseDoubleClick:
          _pivotGridCtrl.MouseDoubleClick -= PivotGridCtrl_MouseDoubleClick;
          break;
        case DataControlEventType.MouseUp:
          _pivotGridCtrl.MouseUp -= PivotGridCtrl_MouseUp;
          break;
        case DataControlEventType.KeyDown:
          _pivotGridCtrl.KeyDown -= PivotGridCtrl_KeyDown;
          break;
        case DataControlEventType.DragEnter:
          _pivotGridCtrl.DragEnter -= PivotGridCtrl_DragEnter;
          break;
        case DataControlEventType.DragDrop:
          _pivotGridCtrl.DragDrop -= PivotGridCtrl_DragDrop;
          break;
        case DataControlEventType.DragOver:
          _pivotGridCtrl.DragOver -= PivotGridCtrl_DragOver;
          break;
        case DataControlEventType.DragLeave:
          _pivotGridCtrl.DragLeave -= PivotGridCtrl_DragLeave;
          break;
        case DataControlEventType.GetCellParams:
          _pivotGridCtrl.CustomDrawCell -= PivotGridCtrl_CustomDrawCell;
          break;
        case DataControlEventType.LeaveFocus:
          _pivotGridCtrl.Leave -= PivotGridCtrl_LeaveFocus;
          break;
        default:
          break;
      }
    }

    internal override bool SupportsFiltering => false;

    void PivotGridCtrl_MouseDoubleClick(object sender, MouseEventArgs e) {
      InternalDataControlEvents.RaiseMouseDoubleClickEvent(this, e);
    }

    void PivotGridCtrl_MouseUp(object sender, MouseEventArgs e) {
      // Subscribers receive a new MouseEventArgs copied from the grid's arguments, not the grid's
      // own object.
      InternalDataControlEvents.RaiseMouseUpEvent(this, new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
    }

    /// <summary>
    /// Subscribers get a copy of the key data, and their Handled flag is copied back to the grid's
    /// event. If no subscriber handled it, Return is still marked handled, so the grid never
    /// processes Enter itself.
    /// </summary>
    void PivotGridCtrl_KeyDown(object sender, KeyEventArgs e) {
      var keyArgs = new KeyEventArgs(e.KeyData);
      InternalDataControlEvents.RaiseKeyDownEvent(this, keyArgs);
      e.Handled = keyArgs.Handled;
      if (e.Handled)
        return;
      if (e.KeyCode == Keys.Return)
        e.Handled = true;
    }

    /// <summary>
    /// Drag handlers forward the grid itself as sender, unlike the mouse and key handlers, which
    /// pass this control.
    /// </summary>
    void PivotGridCtrl_DragEnter(object sender, DragEventArgs e) {
      InternalDataControlEvents.RaiseDragEnterEvent(sender, e);
    }

    void PivotGridCtrl_DragDrop(object sender, DragEventArgs e) {
      InternalDataControlEvents.RaiseDragDropEvent(sender, e);
    }

    void PivotGridCtrl_DragOver(object sender, DragEventArgs e) {
      InternalDataControlEvents.RaiseDragOverEvent(sender, e);
    }

    void PivotGridCtrl_DragLeave(object sender, EventArgs e) {
      InternalDataControlEvents.RaiseDragLeaveEvent(sender, e);
    }

    /// <summary>
    /// Editing, error marking, find panel and selection have no meaning for the pivot view and do
    /// nothing.
    /// </summary>
    public override void WriteValue() { }

    public override void SetColumnError(IDataColumn column, string errMsg) { }

    public override void ClearColumnErrors() { }

    public override void PostEditor() { }

    public override void ShowAndFocusFindPanel() { }

    public override void Focus() {
      _pivotGridCtrl.Focus();
    }

    public override void BeginUpdate() {
      _pivotGridCtrl.BeginUpdate();
    }

    public override void EndUpdate() {
      _pivotGridCtrl.EndUpdate();
    }

    public override void Refresh() {
      try {
        _pivotGridCtrl.Refresh();
      } catch (NullReferenceException) { }
    }

    public override BizObject ItemAt(int screenX, int screenY) {
      return null;
    }

    public override void SelectAll() { }

    internal override void CheckLastColumnFocused() { }

    /// <summary>
    /// Rows with a negative index keep the grid's default painting. A null DataField surfaces as
    /// NullReferenceException and gives a null column. If no subscriber sets Handled, the grid
    /// paints the cell normally.
    /// </summary>
    void PivotGridCtrl_CustomDrawCell(object sender, PivotCustomDrawCellEventArgs e) {
      if (e.RowIndex < 0) {
        e.Handled = false;
        return;
      }

      IDataColumn column;
      try {
        column = Columns[e.DataField.FieldName];
      } catch (NullReferenceException) {
        column = null;
      }
      var args = new DataControlGetCellParamsEventArgs(null, column, e.DisplayText, null, e.Appearance.Font, e.Appearance.BackColor, e.Appearance.ForeColor);
      InternalDataControlEvents.RaiseGetCellParamsEvent(this, args);
      if (!args.Handled) {
        e.Handled = false;
        return;
      }

      e.Appearance.Font = args.Font;
      e.Appearance.BackColor = args.BackColor;
      e.Appearance.ForeColor = args.ForeColor;
      // The background is widened by 1 px on every side to cover cell borders: a 100x20 cell at
      // (10,10) gives a 102x22 rectangle at (9,9).
      var rowBounds = new Rectangle(
          e.Bounds.Left - 1,
          e.Bounds.Top - 1,
          e.Bounds.Width + 2,
          e.Bounds.Height + 2);
      e.Appearance.DrawBackground(e.GraphicsCache, rowBounds);
      int delta = 0;
      if (args.Image != null) {
        // The image is centred vertically: a 20 px cell with a 16 px image gives an offset of 2. A
        // taller image is clamped to 0 and drawn from the top, clipped to its rectangle.
        int imageCenter = (e.Bounds.Height - args.Image.Size.Height) / 2;
        if (imageCenter < 0)
          imageCenter = 0;
        int imageTop = e.Bounds.Top + imageCenter;
        var imageBounds = new Rectangle(e.Bounds.Left + 4, imageTop, args.Image.Size.Width, args.Image.Height);
        e.Graphics.DrawImageUnscaledAndClipped(args.Image, imageBounds);
        delta = args.Image.Size.Width;
      }
      if (e.Focused)
        ControlPaint.DrawFocusRectangle(e.Graphics, rowBounds);
      var sFormat = e.Appearance.GetStringFormat(TextOptions.DefaultOptionsNoWrapEx);
      // Text starts 8 px past the image width: with a 16 px image in a 100 px cell it starts at
      // Left+24 and is 76 px wide.
      e.Appearance.DrawString(e.GraphicsCache, e.DisplayText,
          new Rectangle(
              e.Bounds.Left + delta + 8,
              e.Bounds.Top,
              e.Bounds.Width - 8 - delta,
              e.Bounds.Height - 1),

          sFormat);
      // Marking the event handled stops the grid from painting over the custom drawing.
      e.Handled = true;
    }

    /// <summary>
    /// Supplies the pivot-specific column collection that the base class uses for Columns lookups
    /// such as the one in PivotGridCtrl_CustomDrawCell.
    /// </summary>
    protected override BaseDataColumns CreateDataColumns() {
      return new DataPivotGridColumns(this);
    }

    /// <summary>
    /// Immutable, serializable snapshot of one field's area, position in that area and visibility,
    /// keyed by field name for RestoreControl.
    /// </summary>
    [Serializable]
    public class SaveFieldInfo {

      readonly string _fieldName;
      readonly PivotArea _pivotArea;
      readonly int _areaIndex;
      readonly bool _visible;

      public SaveFieldInfo(string fieldName, PivotArea pivotArea, int areaIndex, bool visible) {
        _fieldName = fieldName;
        _pivotArea = pivotArea;
        _areaIndex = areaIndex;
        _visible = visible;
      }

      public string FieldName => _fieldName;

      public PivotArea PivotArea => _pivotArea;

      public int AreaIndex => _areaIndex;

      public bool Visible => _visible;
    }

    [Serializable]
    public class SaveFields : System.Collections.ObjectModel.Collection<SaveFieldInfo> {
    }

    /// <summary>
    /// Restricts deserialization to the listed layout types; any other type name throws
    /// SerializationException, which RestoreControl catches and reports.
    /// </summary>
    sealed class SaveFieldsBinder : System.Runtime.Serialization.SerializationBinder {
      static readonly Type[] AllowedTypes = {
        typeof(SaveFields), typeof(SaveFieldInfo), typeof(SaveFieldInfo[]), typeof(List<SaveFieldInfo>), typeof(PivotArea)
      };

      /// <summary>
      /// Keeps only the part before the first comma, so "A.B, Version=…" compares as "A.B" and
      /// assembly details are ignored.
      /// </summary>
      static string TypeKey(string typeName) {
        int comma = typeName.IndexOf(',');
        return comma < 0 ? typeName : typeName.Substring(0, comma);
      }

      public override Type BindToType(string assemblyName, string typeName) {
        foreach (Type type in AllowedTypes) {
          if (TypeKey(type.FullName) == TypeKey(typeName ?? ""))
            return type;
        }
        throw new System.Runtime.Serialization.SerializationException(typeName);
      }
    }

    #region ISaveRestore Members

    /// <summary>
    /// Stores the grid layout under the base key, then, when fields exist, the field placements
    /// under the same key plus "_Fields_". A serialization failure shows an error dialog but the
    /// layout value is already stored.
    /// </summary>
    internal override void SaveControl(IExtensibleSettingsNode node) {
      base.SaveControl(node);
      var stream = new MemoryStream();
      RealPivotGridControl.SaveLayoutToStream(stream);
      node.StoreValue(PivotGridSaveName(), stream);

      if (RealPivotGridControl.Fields.Count > 0) {
        var fieldInfos = new SaveFields();

        foreach (PivotGridField field in RealPivotGridControl.Fields) {
          var info = new SaveFieldInfo(field.Name, field.Area, field.AreaIndex, field.Visible);
          fieldInfos.Add(info);
        }

        stream = new MemoryStream();
        var fieldFormatter = new BinaryFormatter();
        try {
          fieldFormatter.Serialize(stream, fieldInfos);
          node.StoreValue(PivotGridSaveName() + "_Fields_", stream);
        } catch (System.Runtime.Serialization.SerializationException e) {
          ErrorDialog.ShowError(null, "序列化面板数据错误", e);
        }
      }
    }

    /// <summary>
    /// The key combines an optional data parameter with the field count: with five fields and no
    /// data dependency it is "_PivotGrid_5". Changing the field count therefore changes the key.
    /// The cast holds because _settingsDependOnData can only be true when the parent form was a
    /// DataViewForm.
    /// </summary>
    string PivotGridSaveName() {
      string dataParam = "";
      if (_settingsDependOnData && DataSource != null)
        dataParam = ((DataViewForm)ParentForm).GetUniqueDataParam();

      return "_PivotGrid_" + dataParam + RealPivotGridControl.Fields.Count.ToString();//'_PivotGrid_'
    }

    /// <summary>
    /// Replays the _defaultPivotGridLayout that RestoreControl captured, if any; the stream is
    /// rewound because an earlier restore left it at its end.
    /// </summary>
    internal override void ResetControl() {
      base.ResetControl();
      if (_defaultPivotGridLayout == null)
        return;
      _defaultPivotGridLayout.Position = 0;
      RealPivotGridControl.RestoreLayoutFromStream(_defaultPivotGridLayout);
    }

    /// <summary>
    /// Does nothing while the grid has no cell columns. The default layout is captured only once,
    /// before any saved layout is applied. After that, the saved layout is restored and then the
    /// field placements override it by name. Saved names that match no current field are skipped.
    /// </summary>
    internal override void RestoreControl(IExtensibleSettingsNode node) {
      base.RestoreControl(node);
      if (RealPivotGridControl.Cells.ColumnCount == 0)
        return;

      //Специально добавил конструкцию try ... finally, т.к. есть подозрение, что из-за ошибок
      //в EndUpdate/BeginUpdate на некоторых системах с PivotGrid падает приложение
      RealPivotGridControl.BeginUpdate();
      try {
        if (node != null) {
          if (_defaultPivotGridLayout == null) {
            _defaultPivotGridLayout = new MemoryStream();
            RealPivotGridControl.SaveLayoutToStream(_defaultPivotGridLayout);
          }
          object stoStream1 = node.RestoreValue(PivotGridSaveName());
          if (stoStream1 != null) {
            var stoStream2 = (Stream)stoStream1;
            // The stored stream may be positioned at its end after being written, so it is rewound
            // before reading.
            stoStream2.Position = 0;
            RealPivotGridControl.RestoreLayoutFromStream(stoStream2);
          }

          if (RealPivotGridControl.Fields.Count > 0) {
            stoStream1 = node.RestoreValue(PivotGridSaveName() + "_Fields_");
            if (stoStream1 != null) {
              var stoStream2 = (Stream)stoStream1;
              stoStream2.Position = 0;
              try {
                var fieldFormatter = new BinaryFormatter { Binder = new SaveFieldsBinder() };
                foreach (SaveFieldInfo info in (SaveFields)fieldFormatter.Deserialize(stoStream2)) {
                  PivotGridFieldBase field = RealPivotGridControl.Fields.GetFieldByName(info.FieldName);
                  if (field != null) {
                    field.Area = info.PivotArea;
                    field.AreaIndex = info.AreaIndex;
                    field.Visible = info.Visible;
                  }
                }
              } catch (System.Runtime.Serialization.SerializationException e) {
                ErrorDialog.ShowError(null, "反序列化面板数据错误", e);
              }
            }
          }
        }
      } finally {
        RealPivotGridControl.EndUpdate();
      }
    }

    #endregion

    #region IDataExport Members

    /// <summary>
    /// Every value except the enum default counts as supported; ExportTo still throws
    /// ArgumentException for values it does not list.
    /// </summary>
    public bool IsFormatSupported(ExportFormat format) {
      return format != default(ExportFormat);
    }

    public void ExportTo(ExportFormat format, string fileName) {
      if (!IsFormatSupported(format))
        throw new System.NotSupportedException();

      // The previous cursor is put back in the finally block, so a failed export does not leave
      // the wait cursor showing.
      Cursor c = Cursor.Current;
      try {
        Cursor.Current = Cursors.WaitCursor;
        switch (format) {
          case ExportFormat.Csv:
            RealPivotGridControl.ExportToCsv(fileName);
            break;
          case ExportFormat.Html:
            RealPivotGridControl.ExportToHtml(fileName);
            break;
          case ExportFormat.Image:
            RealPivotGridControl.ExportToImage(fileName);
            break;
          case ExportFormat.Mht:
            RealPivotGridControl.ExportToMht(fileName);
            break;
          case ExportFormat.Pdf:
            RealPivotGridControl.ExportToPdf(fileName);
            break;
          case ExportFormat.Rtf:
            RealPivotGridControl.ExportToRtf(fileName);
            break;
          case ExportFormat.Text:
            RealPivotGridControl.ExportToText(fileName);
            break;
          case ExportFormat.Xls:
            RealPivotGridControl.ExportToXls(fileName);
            break;
          case ExportFormat.Xlsx:
            RealPivotGridControl.ExportToXlsx(fileName);
            break;
          default:
            throw new System.ArgumentException();
        }
      } finally {
        Cursor.Current = c;
      }
    }
    #endregion
  }
}
