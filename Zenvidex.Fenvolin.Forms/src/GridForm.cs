/*
 * Lists the objects of a BizObjectList in a DevExpress grid whose columns are built from the
 * list's property definitions, each with an editor and display format chosen by property type, and
 * placed in bands when the view is banded. Setting DataSource saves the old layout, closes the old
 * list, loads the new one and resets selection. Focus, selection and navigation members translate
 * between grid row handles and list indexes. Edited rows are saved when the grid commits or leaves
 * a row, and save failures are marked on matching columns. Column and layout settings are saved to
 * and restored from the form settings node, under a key that depends on band and column counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

using Zenvidex.Fenvolin.Forms.GridViews;
using Zenvidex.Fenvolin.Forms.GridColumns;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms {
	/// <summary>
	/// <mark>自定义网格</mark><para />
	/// 自定义工具栏。
	/// </summary>
	public class GridForm : DataForm {
		/// <summary>
		/// 网格视图
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
		/// <summary>
		/// Mirrors the view's OptionsBehavior.Editable; while true, double-click item handling is
		/// skipped and "new" creates the item in place as a grid row.
		/// </summary>
		private bool _editable; //允许编辑
		/// <summary>
		/// Set once the CustomDrawCell handler is attached, so AddColumn subscribes it at most once
		/// however many image-index columns there are.
		/// </summary>
		private bool _customDrawCell;
		/// <summary>
		/// Keyed by band name, case-insensitive; FindBandByName checks it before searching the band
		/// tree.
		/// </summary>
		private Dictionary<string, GridBand> _bandMap; //映射列名称和栏名称的字典

		/// <summary>
		/// Filled in AddColumn with the column's FieldName as key and emptied in RemoveColumn,
		/// InitializeColumns, CreateGridView and ClearGridColumns together with the other two maps.
		/// </summary>
		private Dictionary<string, GridColumn> _columnMap; //映射属性名称和列名称的字典
		/// <summary>
		/// First lookup in GridColumnByFieldName; Dictionary.Add throws on a repeated key, which
		/// AddColumn avoids by returning early when a column for the field already exists.
		/// </summary>
		private Dictionary<string, GridColumn> _fieldMap; //映射字段名称和列名称的字典
		/// <summary>
		/// Records whether the row the CurrentItem setter last focused was already selected before
		/// the setter selected it; when false, the next focus move unselects that row so moving
		/// focus leaves no trail of selected rows.
		/// </summary>
		private bool _oldFocused; //最近
		/// <summary>
		/// The AutoRowHeight setting as it was before viewer columns were shown; put back when
		/// viewers are hidden and when settings are saved while viewers are shown.
		/// </summary>
		private bool _autoRowHeight;
		/// <summary>
		/// True while _autoRowHeight holds a value captured when viewer columns were shown.
		/// </summary>
		private bool _autoRowHeightStored;
		/// <summary>
		/// Toggled by the ShowViewerInGrid command; decides whether RefreshColumnsInternal adds
		/// viewer columns and forces auto row height.
		/// </summary>
		private bool _viewersShowed;
		/// <summary>
		/// Set by DeleteInternal and cleared either by DeletedInternal, which then notifies scroll,
		/// or by a focused-row change that already notified it.
		/// </summary>
		private bool _delChanged;
		private GridSettings _gridSettings;
		/// <summary>
		/// Layout captured on the first RestoreColumnSettings that has a settings node;
		/// ResetFormSettings replays it.
		/// </summary>
		private Stream _defaultGridLayout;
		/// <summary>
		/// This and the two tables below are a snapshot taken by SaveGridLayout before a refresh
		/// and consumed and set to null by RestoreColumnSettings.
		/// </summary>
		private GridColumnSortInfoCollection _sortInfo;
		private Hashtable _columnFilterMode;
		private Hashtable _columnFilter;
		private readonly IDataControl dataControl;

		private DataControlStyle dataControlStyle;

		private AllowedDataControlStyle allowedStyle;

		private FilterMode filterMode;
		/// <summary>
		///Construct an instance of <see cref="GridForm"/>.
		/// </summary>
		public GridForm() {
			_bandMap = new Dictionary<string, GridBand>(StringComparer.CurrentCultureIgnoreCase);
			_columnMap = new Dictionary<string, GridColumn>(StringComparer.CurrentCultureIgnoreCase);
			_fieldMap = new Dictionary<string, GridColumn>(StringComparer.CurrentCultureIgnoreCase);
			// This constructor does not call CreateGridView, so GridView stays null here;
			// DataSource_EventHandler and Editable check for that.
			InitializeComponent();
		}
		/// <summary>
		///<para>Initializes a new instance of the custom <see cref="GridForm"/> class
		///with the specified <see cref="Zenvidex.Fenvolin.Base.IExtensibleApplication"/>.</para>
		/// </summary>
		/// <param name="app">An interface providing core functionality with the application.</param>
		public GridForm(IExtensibleApplication app)
			: base(app) {
			_bandMap = new Dictionary<string, GridBand>(StringComparer.CurrentCultureIgnoreCase);
			_columnMap = new Dictionary<string, GridColumn>(StringComparer.CurrentCultureIgnoreCase);
			_fieldMap = new Dictionary<string, GridColumn>(StringComparer.CurrentCultureIgnoreCase);
			InitializeComponent();
			// Runs after InitializeComponent because it replaces the designer's gridView1 on
			// gridCtrl with the view from GetNewGridView and clears the name maps.
			CreateGridView();
		}

		/// <summary>
		/// 为各个记录对象，添加列。
		/// </summary>
		/// <param name="bizObjectList">记录对象。</param>
		protected virtual void AddColumns(BizObjectList bizObjectList) {
			// Calls the virtual single-argument AddColumn for each definition in list order, so an
			// override there applies to every column.
			foreach (PropertyDef propDef in bizObjectList.PropertyDefs) {
				AddColumn(propDef);
			}
		}

		#region IViewPart

		/// <summary>
		/// Picks the viewer column class matching the view type and passes it the view; this method
		/// itself adds nothing to the name maps. The caption is converted through Translate when
		/// translate is true, otherwise used verbatim.
		/// </summary>
		internal virtual IViewerColumn AddViewerColumn(IViewerSource source, string captionLangId, bool translate) {
			GridColumn gridColumn = null;
			if (!(GridView is BandedGridView)) {
				gridColumn = new ViewerGridColumn(this.ExtensibleApplication, this.GridView, source);
			} else {
				gridColumn = new ViewerBandedGridColumn(this.ExtensibleApplication, GridView as BandedGridView, source);
			}

			if (translate) {
				gridColumn.Caption = (Translate)captionLangId;
			} else {
				gridColumn.Caption = captionLangId;
			}

			// The as-cast yields null instead of throwing if the created column does not implement
			// IViewerColumn.
			return gridColumn as IViewerColumn;
		}

		#endregion

		#region DataSource(Data source是什么)

		/// <summary>
		/// <see cref="GridForm"/> receives the notification of <see cref="Datasource"/>'s changing.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">A <see cref="BizObjectListEventArgs"/> that contains the event data</param>
		/// <see cref="Datasource"/>
		protected override void DataSource_EventHandler(object sender, BizObjectListEventArgs e) {
			// The base handler runs first; then SendChange, LoadComplete and SendReset reset every
			// viewer column, and other event types leave columns alone.
			base.DataSource_EventHandler(sender, e);
			if (GridView != null) {
				switch (e.EventType) {
					//新加记录到Data source中，切换记录并通知视图，需要更新列显示。
					case BizObjectListEventType.SendChange:
					case BizObjectListEventType.Open:
					case BizObjectListEventType.SendReset:
						ResetColumnViewers();

						break;
				}
			}
		}

		/// <summary>
		/// Only columns that are ViewerGridColumn instances are reset; all other columns are
		/// skipped.
		/// </summary>
		private void ResetColumnViewers() {
			foreach (GridColumn column in GridView.Columns) {
				if (column is ViewerGridColumn) {
					((ViewerGridColumn)column).Reset();
				}
			}
		}

		#endregion

		#region 创建和释放列

		/// <summary>
		/// 返回一个网格视图，平面视图。
		/// </summary>
		/// <returns>平面视图。</returns>
		protected virtual GridView GetNewGridView() {
			// The default is a flat InternalGridView; an override returning a BandedGridView sends
			// AddColumn, AddViewerColumn and the band methods down their banded paths.
			return new InternalGridView();
		}

		/// <summary>
		/// Adds a column to the <see cref="GridForm"/> based on attributes of the <see cref="Zenvidex.Fenvolin.Data.PropertyDef"/>.
		/// </summary>
		/// <param name="propDef"> Defines a set of properties for a single property of a <see cref="Zenvidex.Fenvolin.Data.Property"/>.</param>
		protected virtual void AddColumn(PropertyDef propDef) {
			//防止在Data source的PropertyDef发生变化时没有及时对被DataForm子类，g.如GridForm进行及时刷新，
			//致使DataForm[String]获取不到请求的Column name引发不负责任的ArgumentException。
			foreach (GridColumn column in GridView.Columns) {
				// Exact field-name comparison; a second call for the same property returns before
				// any editor or map entry is created.
				if (column.FieldName == propDef.Name) {
					return;
				}
			}

			GridColumn gridColumn;
			// Banded views get a banded column so the banded AddColumn overload can later place it
			// in a band.
			if (GridView is BandedGridView) {
				gridColumn = new Zenvidex.Fenvolin.Forms.GridColumns.InternalBandedGridColumn();
			} else {
				gridColumn = new Zenvidex.Fenvolin.Forms.GridColumns.InternalGridColumn();
			}

			gridColumn.Caption = propDef.Caption;
			// A property with an image-index property marks the column for custom drawing when it
			// supports ICustomDrawability, and hooks CustomDrawCell for the form once.
			if (!string.IsNullOrEmpty(propDef.ImageIndexProperty)) {
				Zenvidex.Fenvolin.Forms.GridColumns.ICustomDrawability customDrawability = gridColumn as Forms.GridColumns.ICustomDrawability;
				if (customDrawability != null) {
					customDrawability.CustomDraw = true;
				}
				if (!_customDrawCell) {
					GridView.CustomDrawCell += GridView_CustomDrawCell;

					_customDrawCell = true;
				}
			}

			// Each type case creates an editor, registers it with gridCtrl.RepositoryItems and
			// sets a default width; a non-empty Mask beats the application default format.
			// Example: a Currency property without Mask gets DisplaySettings.CurrencyFormat and
			// width 80, while a Double without Mask keeps an empty format string.
			switch (propDef.PropertyType) {
				case PropertyType.Boolean: {
						gridColumn.Width = 80;
						RepositoryItemCheckEdit item = new RepositoryItemCheckEdit();
						// Null booleans are drawn as a grayed, indeterminate check box.
						item.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
						gridCtrl.RepositoryItems.Add(item);
						gridColumn.ColumnEdit = item;
					}
					break;
				case PropertyType.Currency:
				case PropertyType.Float: {
						gridColumn.DisplayFormat.FormatType = FormatType.Numeric;
						RepositoryItemCalcEdit item = new RepositoryItemCalcEdit();
						gridCtrl.RepositoryItems.Add(item);
						gridColumn.ColumnEdit = item;
						if (string.IsNullOrEmpty(propDef.Mask)) {
							if (propDef.PropertyType == PropertyType.Currency) {
								gridColumn.DisplayFormat.FormatString = ExtensibleApplication.Application.DisplaySettings.CurrencyFormat;
							}
						} else {
							gridColumn.DisplayFormat.FormatString = propDef.Mask;
						}
						gridColumn.Width = 80;
					}
					break;

				case PropertyType.DateTime:
				case PropertyType.Date:
				case PropertyType.Time: {
						gridColumn.DisplayFormat.FormatType = FormatType.DateTime;
						RepositoryItemDateEdit item = new RepositoryItemDateEdit();
						gridCtrl.RepositoryItems.Add(item);
						gridColumn.ColumnEdit = item;
						// Without a Mask each date-like type uses its own application format:
						// DateTimeFormat, DateFormat or TimeFormat.
						if (string.IsNullOrEmpty(propDef.Mask)) {
							switch (propDef.PropertyType) {
								case PropertyType.DateTime:
									gridColumn.DisplayFormat.FormatString = ExtensibleApplication.Application.DisplaySettings.DateTimeFormat;
									break;
								case PropertyType.Date:
									gridColumn.DisplayFormat.FormatString = ExtensibleApplication.Application.DisplaySettings.DateFormat;
									break;
								case PropertyType.Time:
									gridColumn.DisplayFormat.FormatString = ExtensibleApplication.Application.DisplaySettings.TimeFormat;
									break;
							}
						} else {
							gridColumn.DisplayFormat.FormatString = propDef.Mask;
						}
						gridColumn.Width = 100;
					}
					break;
				case PropertyType.Text: {
						RepositoryItemTextEdit item = new RepositoryItemTextEdit();
						gridCtrl.RepositoryItems.Add(item);
						gridColumn.ColumnEdit = item;
						// String editors clear column error marks as soon as the user types,
						// removing marks left by a failed save.
						gridColumn.ColumnEdit.EditValueChanging += ColumnEdit_EditValueChanging;
						if (!string.IsNullOrEmpty(propDef.Mask)) {
							gridColumn.DisplayFormat.FormatType = FormatType.Custom;
							gridColumn.DisplayFormat.FormatString = propDef.Mask;
						}
						gridColumn.Width = 120;
					}
					break;

				case PropertyType.SmallInt:
				case PropertyType.Integer:
				case PropertyType.LongInt:
				{
						// Ordinal integers show an image combo with one item per image in
						// imageList, its value boxed as Int64 or Int16 for those types and int
						// otherwise, so the item value compares equal to the cell value. Example:
						// with three images an Int64 ordinal gets values 0L, 1L, 2L showing images
						// 0, 1, 2. Filtering and sorting are turned off for it.
						if (propDef.PropertyRole == PropertyRole.OrderNumber) {
							gridColumn.Width = 40;
							gridColumn.OptionsFilter.AllowFilter = false;
							gridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
							gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
							var item = new RepositoryItemImageComboBox();
							item.AutoHeight = true;
							item.GlyphAlignment = HorzAlignment.Center;
							for (int i = 0; i < imageList.Images.Count; i++) {
								object val = i;
								if (propDef.PropertyType == PropertyType.LongInt) {
									val = (Int64)i;
								} else if (propDef.PropertyType == PropertyType.SmallInt) {
									val = (Int16)i;
								}
								item.Items.Add(new ImageComboBoxItem(i.ToString(), val, i));
							}
							item.SmallImages = imageList;
							gridCtrl.RepositoryItems.Add(item);
							gridColumn.ColumnEdit = item;
						} else {
							RepositoryItemSpinEdit item = new RepositoryItemSpinEdit();
							gridCtrl.RepositoryItems.Add(item);
							gridColumn.ColumnEdit = item;
							gridColumn.DisplayFormat.FormatType = FormatType.Numeric;
							gridColumn.ColumnEdit = new RepositoryItemCalcEdit();
							// Non-ordinal integers use the Mask when given, otherwise the
							// application's IntegerFormat.
							if (string.IsNullOrEmpty(propDef.Mask)) {
								gridColumn.DisplayFormat.FormatString = ExtensibleApplication.Application.DisplaySettings.IntegerFormat;
							} else {
								gridColumn.DisplayFormat.FormatString = propDef.Mask;
							}
							gridColumn.Width = 80;
						}
					}
					break;
				// Any other type gets a text editor, the Mask as a custom format when given, and
				// width 80.
				default: {
						gridColumn.ColumnEdit = new RepositoryItemTextEdit();
						if (!string.IsNullOrEmpty(propDef.Mask)) {
							gridColumn.DisplayFormat.FormatType = FormatType.Custom;
							gridColumn.DisplayFormat.FormatString = propDef.Mask;
						}
						gridColumn.Width = 80;
					}
					break;
			}
			// The edit format copies the display format chosen above, so a value looks the same in
			// the cell and while being edited.
			gridColumn.ColumnEdit.EditFormat.FormatType = gridColumn.DisplayFormat.FormatType;
			gridColumn.ColumnEdit.EditFormat.FormatString = gridColumn.DisplayFormat.FormatString;
			// A property-level FormatProvider overrides everything above: display uses that
			// provider with FormatString, the editor becomes a plain text edit and the width
			// becomes 100.
			if (propDef.FormatProvider != null) {
				gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.None;
				gridColumn.DisplayFormat.FormatString = propDef.FormatString;
				gridColumn.DisplayFormat.Format = propDef.FormatProvider;
				gridColumn.ColumnEdit = new RepositoryItemTextEdit();
				gridColumn.Width = 100;
			}
			gridColumn.ToolTip = propDef.Description;
			gridColumn.FieldName = propDef.Name;
			gridColumn.Visible = true;
			// VisibleIndex is the column count before the Add, so each new column is appended at
			// the right: the first gets 0, the fourth gets 3.
			gridColumn.VisibleIndex = GridView.Columns.Count;
			GridView.Columns.Add(gridColumn);
			_columnMap.Add(gridColumn.FieldName, gridColumn);
			_fieldMap.Add(gridColumn.FieldName, gridColumn);
		}

		/// <summary>
		/// Clears the errors of every column in the view, not only the edited one.
		/// </summary>
		private void ColumnEdit_EditValueChanging(object sender, ChangingEventArgs e) {
			((ColumnView)GridView).ClearColumnErrors();
		}

		/// <summary>
		///处理<see cref="GridForm"/>执行<see cref="BizObjectList.Save"/>失败，<see cref="BizObjectList.Save"/>不能准确确定哪个Column出错。
		///通过异常消息匹配栏显示错误信息。
		/// </summary>
		protected override bool OnSaveItemException(Exception ex) {
			// Returns true once an error mark is placed, meaning the exception is handled. For
			// SqlServerException it tries, in turn, the null-value field, the primary key for one
			// error code, and then every column named in brackets; other exceptions go to the base
			// handler.
			if (ex is Zenvidex.Fenvolin.Data.SqlServerException) {
				if (ex is NullValueException) {
					var fieldDef = ((NullValueException)ex).ErrorFieldPropertyDef;
					// For a lookup property the mark goes on the first mapping field whose column
					// uses a RepositoryItemLookupObject editor.
					if (fieldDef is LookupPropertyDef) {
						var mappingFieldDefs = ((NullValueException)ex).ErrorMappingFieldDefs;
						for (int i = 0; i < mappingFieldDefs.Length; i++) {
							GridColumn column = GridView.Columns.ColumnByFieldName(mappingFieldDefs[i].Name);
							if (column != null && column.ColumnEdit is RepositoryItemLookupObject) {
								GridView.SetColumnError(column, ex.Message);
								return true;
							}
						}
					} else {
						for (int i = 0; i < GridView.Columns.Count; i++) {
							// For other null-value fields the mark goes on the column bound to the
							// field's own name.
							GridColumn column = GridView.Columns.ColumnByFieldName(fieldDef.Name);
							if (column != null) {
								GridView.SetColumnError(column, ex.Message);
								return true;
							}
						}
					}
				}
				// For this error code the first column whose property role is PrimaryKey is
				// marked.
				if ((int)((Zenvidex.Fenvolin.Data.SqlServerException)ex).Code == 1610678281) {
					for (int i = 0; i < GridView.Columns.Count; i++) {
						GridColumn column = GridView.Columns[i];
						if (DataSource.PropertyDefs[column.FieldName].PropertyRole == (PropertyRole.ID)) {
							GridView.SetColumnError(column, ex.Message);
							return true;
						}
					}
				}

				// Fallback: every column whose field name appears as "[FieldName]" in the message
				// is marked, e.g. a message containing [Qty] marks the Qty column. The method
				// still returns false here, so the caller goes on handling the exception.
				for (int i = 0; i < GridView.Columns.Count; i++) {
					GridColumn column = GridView.Columns[i];
					var fieldName = column.FieldName;
					var regex = new System.Text.RegularExpressions.Regex(@"\[" + fieldName + @"\]");
					if (regex.Match(ex.Message).Success) {
						GridView.SetColumnError(column, ex.Message);
					}
				}

				return false;
			} else {
				return base.OnSaveItemException(ex);
			}
		}

		/// <summary>
		/// <see cref="GridForm"/> receives the notification of drawing cells.
		/// </summary>
		private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
			// A new adapter and CellPaint are built for each painted cell; the adapter holds only
			// the form reference, so it reports grid state as it is at drawing time.
			GridFormAdapter adapter = new GridFormAdapter(this);
			var cellPaint = new CellPaint(adapter);
			cellPaint.DrawCell(e);
		}

		/// <summary>
		/// Gives CellPaint read access to the form's data source, view state, image list and skin
		/// through IDataControlAdapter, each member reading live values from _form.GridView.
		/// </summary>
		private struct GridFormAdapter : IDataControlAdapter {
			private readonly GridForm _form;

			public GridFormAdapter(GridForm form) {
				_form = form;
			}

			public BizObjectList DataSource {
				get { return _form.DataSource; }
			}

			public string GetColumnError(GridColumn column) {
				return _form.GridView.GetColumnError(column);
			}

			public int GetDataSourceRowIndex(int rowHandle) {
				return _form.GridView.GetDataSourceRowIndex(rowHandle);
			}

			public int FocusedRowHandle {
				get { return _form.GridView.FocusedRowHandle; }
			}

			public GridColumn FocusedColumn {
				get { return _form.GridView.FocusedColumn; }
			}

			public bool FindPanelVisible {
				get { return _form.GridView.IsFindPanelVisible; }
			}

			public string FindFilterText {
				get { return _form.GridView.FindFilterText; }
			}

			public bool RowAutoHeight {
				get { return _form.GridView.OptionsView.RowAutoHeight; }
			}

			public Skin GetActiveSkin() {
				return CommonSkins.GetSkin(_form.GridView.GetLookAndFeel().ActiveLookAndFeel);
			}

			public IDataColumn GetColumn(string name) {
				return null;
			}

			public ImageList ImageList {
				get { return _form.imageList; }
			}

			/// <summary>
			/// A missing image index during drawing makes the form refresh its extended image list;
			/// the event data is not read.
			/// </summary>
			public void RaiseMissedImageIndex(DataControlMissedImageIndexEventArgs e) {
				_form.RefreshExtImageList();
			}

			public void RaiseGetCellParamsEvent(DataControlGetCellParamsEventArgs e) {
				e.Handled = false;
			}

			public void RaiseGetCustomColumnEditorEvent(DataControlGetCustomEditorEventArgs e) {
			}
		}

		#endregion

		#region 操作栏

		/// <summary>
		/// 判断网格视图是否为带栏的视图。
		/// </summary>
		/// <returns>带栏视图时为 <c>true</c>。</returns>
		protected bool GridIsBanded() {
			return GridView is BandedGridView;
		}

		/// <summary>
		/// 向网格添加一个栏，新栏可以是网格中已有栏的内嵌栏。
		/// </summary>
		/// <param name="name">新栏名称</param>
		/// <param name="captionLangId">栏标题</param>
		/// <param name="parentName">父栏名称。</param>
		protected void AddGridBand(string name, string captionLangId, string parentName) {
			// This overload always translates the caption.
			AddGridBand(name, captionLangId, parentName, true);
		}

		/// <summary>
		/// 向网格添加一个栏，新栏可以是网格中已有栏的内嵌栏。
		/// </summary>
		/// <param name="name">新栏名称</param>
		/// <param name="captionLangId">栏标题</param>
		/// <param name="parentName">父栏名称。</param>
		protected void AddGridBand(string name, string captionLangId, string parentName, bool translate) {
			// The caption goes through TranslateHelper.GetValue when translate is true. The band
			// is added to the view's Bands and, when a parent name is given, to that parent's
			// Children. Flat views throw NotSupportedException, and _bandMap.Add throws on a name
			// already mapped, case-insensitively.
			if (GridIsBanded()) {
				var band = new GridBand();
				if (translate) {
					band.Caption = TranslateHelper.GetValue(captionLangId);
				} else {
					band.Caption = captionLangId;
				}
				band.Name = name;
				band.Width = 100;
				(GridView as BandedGridView).Bands.Add(band);
				if (!string.IsNullOrEmpty(parentName)) {
					FindBandByName((GridView as BandedGridView).Bands, parentName).Children.Add(band);
				}
				_bandMap.Add(name, band);
			} else {
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Adds a column to the <see cref="GridForm"/> based on attributes of the <see cref="Zenvidex.Fenvolin.Data.PropertyDef"/>.
		/// </summary>
		/// <param name="propDef"> Defines a set of properties for a single property of a <see cref="Zenvidex.Fenvolin.Data.Property"/>.</param>
		protected void AddColumn(PropertyDef propDef, string captionLangId, string bandName, int rowIndex) {
			// This overload always translates the caption.
			AddColumn(propDef, captionLangId, bandName, rowIndex, true);
		}

		/// <summary>
		/// Builds the column through the single-argument AddColumn, then fetches it with
		/// GridColumnByFieldName, so an existing column is reused, and overrides its caption when
		/// captionLangId is non-empty. On a banded view with a known band name the column goes into
		/// that band at the given row; a flat view or unknown band leaves it unbanded.
		/// </summary>
		protected void AddColumn(PropertyDef propDef, string captionLangId, string bandName, int rowIndex, bool translate) {
			AddColumn(propDef);
			var column = GridColumnByFieldName(propDef.Name);
			if (!string.IsNullOrEmpty(captionLangId)) {
				if (translate) {
					column.Caption = TranslateHelper.GetValue(captionLangId);
				} else {
					column.Caption = captionLangId;
				}
			}
			BandedGridColumn bandedColumn = column as BandedGridColumn;
			if (!string.IsNullOrEmpty(bandName) && bandedColumn != null) {
				var band = FindBandByName((GridView as BandedGridView).Bands, bandName);
				if (band != null) {
					if (band.Columns.Count == 0) {
						band.Width = column.Width;
					} else {
						band.Width += column.Width;
					}

					band.Columns.Add(bandedColumn);
					bandedColumn.RowIndex = rowIndex;
				}
			}
		}

		/// <summary>
		/// 从对象属性名称创建列。
		/// </summary>
		/// <param name="propDefName">属性名</param>
		/// <param name="captionLangId">资源的语言</param>
		/// <param name="bandName">频带名称</param>
		/// <param name="rowIndex">行索引</param>
		protected virtual void AddColumn(string propDefName, string captionLangId, string bandName, int rowIndex) {
			// Without a DataSource nothing happens; the definition is looked up by name in
			// DataSource.PropertyDefs.
			if (DataSource != null) {
				AddColumn(DataSource.PropertyDefs[propDefName], captionLangId, bandName, rowIndex);
			}
		}

		/// <summary>
		/// 用当前传入数据栏的对象属性名称创建列
		/// </summary>
		/// <param name="propDefName">属性名称</param>
		protected virtual void AddColumn(string propDefName) {
			if (DataSource != null) {
				AddColumn(DataSource.PropertyDefs[propDefName]);
			}
		}

		/// <summary>
		/// 释放描述对象的栏
		/// </summary>
		/// <param name="propDef">对象</param>
		protected virtual void RemoveColumn(PropertyDef propDef) {
			// A null definition is ignored.
			if (propDef != null) {
				RemoveColumn(propDef.Name);
			}
		}

		/// <summary>
		/// 从对象属性名称创建列
		/// </summary>
		/// <param name="propDefName">属性名</param>
		protected virtual void RemoveColumn(string propDefName) {
			// Removes the column from both maps and from the view; a name found in none of them is
			// a no-op.
			if (_columnMap.ContainsKey(propDefName)) {
				_columnMap.Remove(propDefName);
			}
			GridColumn column = GridView.Columns.ColumnByFieldName(propDefName);
			if (column != null) {
				if (this._fieldMap.ContainsKey(column.FieldName)) {
					this._fieldMap.Remove(column.FieldName);
				}
				GridView.Columns.Remove(column);
			}
		}

		/// <summary>
		/// 释放该网格的所有栏
		/// </summary>
		protected virtual void RemoveColumns() {
			// Removes only columns matching the current DataSource's property definitions; viewer
			// columns and bands stay.
			if (DataSource != null) {
				for (int i = 0; i < DataSource.PropertyDefs.Count; i++) {
					RemoveColumn(DataSource.PropertyDefs[i]);
				}
			}
		}

		/// <summary>
		/// 从网格中删除一个栏
		/// </summary>
		/// <param name="bandName">栏</param>
		protected void RemoveBand(string bandName) {
			// Flat views throw NotSupportedException; an unknown band name is ignored.
			if (GridIsBanded()) {
				GridBand band = FindBandByName((GridView as BandedGridView).Bands, bandName);
				if (band != null) {
					(GridView as BandedGridView).Bands.Remove(band);
					_bandMap.Remove(bandName);
				}
			} else {
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// 检查指定的栏频带是否存在
		/// </summary>
		/// <param name="bandName">The name of the band.</param>
		/// <returns><c>True</c> if the band actually exists, <c>False</c> if the band doesn't exist.</returns>
		protected bool IsBandExists(string bandName) {
			// On a flat view this throws NotSupportedException instead of returning false.
			if (this.GridIsBanded()) {
				return (this.FindBandByName((GridView as BandedGridView).Bands, bandName) != null);
			} else {
				throw new NotSupportedException();
			}
		}

		#endregion

		/// <summary>
		/// Tries _fieldMap first, then a case-insensitive scan of GridView.Columns; returns null
		/// when nothing matches.
		/// </summary>
		private GridColumn GridColumnByFieldName(string fieldName) {
			if (this._fieldMap.ContainsKey(fieldName)) {
				return this._fieldMap[fieldName];
			}
			foreach (GridColumn column in GridView.Columns) {
				if (string.Compare(column.FieldName, fieldName, true) == 0) {
					return column;
				}
			}
			return null;
		}

		#region 管理Band

		/// <summary>
		/// Checks _bandMap, then searches depth-first and case-insensitively by Name through each
		/// band's Children. Example: looking for "Totals" where band A has child B with child
		/// "totals" returns that grandchild after A and B fail to match.
		/// </summary>
		private GridBand FindBandByName(GridBandCollection bands, string name) {
			if (this._bandMap.ContainsKey(name)) {
				return this._bandMap[name];
			}
			foreach (GridBand band in bands) {
				if (string.Compare(band.Name, name, true) == 0) {
					return band;
				} else {
					if (band.Children.Count > 0) {
						GridBand bandByName = this.FindBandByName(band.Children, name);
						if (bandByName != null) {
							return bandByName;
						}
					} else {
						continue;
					}
				}
			}
			return null;
		}

		#endregion

		/// <summary>
		/// 处理对象的双击，可编辑时不处理。
		/// </summary>
		/// <param name="bizObject">被双击的对象。</param>
		protected override void ItemDoubleClick(BizObject bizObject) {
			// In editable mode a double-click is left to the grid's in-place editing, so the base
			// item action is skipped.
			if (_editable) {
				return;
			}
			base.ItemDoubleClick(bizObject);
		}

		/// <summary>
		/// 获取或设置该框体显示的对象的主要属性
		/// </summary>
		public override BizObjectList DataSource {
			get {
				// The source lives on gridCtrl, not in a field; it reads null before the grid
				// exists or when the grid holds something that is not a BizObjectList.
				if (gridCtrl == null) {
					return null;
				}
				return gridCtrl.DataSource as BizObjectList;
			}
			set {
				// Steps run in order: lock, unhook the old list, save its column settings, close
				// and detach it, then hook the new list, mark it SendReset and load it into
				// gridCtrl through DataLoader. The finally block always unlocks and notifies
				// scroll with the current item, even when loading throws.
				try {
					Lock();
					SetDataSourceEventHandler(false);
					if (DataSource != null) {
						SaveColumnSettings();
					}
					if (gridCtrl.DataSource != null) {
						((BizObjectList)gridCtrl.DataSource).Close();
						gridCtrl.DataSource = null;
					}
					if (value != null) {
						SetDataSourceEventHandler(true, value);
						value.SendReset = true;
						new DataLoader(value, gridCtrl).Load();
						if (!Locked) {
							SetSelectedItems(null);
							NotifyScroll(CurrentItem);
						}
						var initializing = value.AllowsFiltering;

						_gridView.OptionsCustomization.AllowFilter = !initializing;
					}
					// base.DataSource is set last, after the grid already shows the new list.
					base.DataSource = value;
				} finally {
					Unlock();
					NotifyScroll(CurrentItem);
				}
			}
		}

		/// <summary>
		/// 获取或设置当前选择的对象属性名的值。
		/// </summary>
		protected override BizObject CurrentItem {
			get {
				// Maps the focused row handle to a list index; an index of int.MinValue or past
				// the end of the list gives null.
				if (DataSource == null || GridView == null || GridView.RowCount == 0) {
					return null;
				}
				int index = GridView.GetDataSourceRowIndex(GridView.FocusedRowHandle);
				if (index == int.MinValue || index >= DataSource.Count) {
					return null;
				}
				return DataSource[index];
			}
			set {
				// Focuses the row of value.Index, or handle 0 when value is null and rows exist,
				// else int.MinValue. It then unselects the previously focused row if it was
				// unselected before focus reached it, and selects the new row. Example: focusing
				// unselected row 3 selects it; moving on to row 5 unselects 3 again.
				try {
					Lock();
					int rowIndex = this.GridView.FocusedRowHandle;
					if (value != null) {
						GridView.FocusedRowHandle = GridView.GetRowHandle(value.Index);
					} else {
						GridView.FocusedRowHandle = ((((BaseView)GridView).RowCount != 0) ? 0 : int.MinValue);
					}
					if (_oldFocused == false) {
						GridView.UnselectRow(rowIndex);
					}
					_oldFocused = IsRowSelected(GridView.FocusedRowHandle);
					GridView.SelectRow(GridView.FocusedRowHandle);
				} finally {
					Unlock();
					NotifyScroll(CurrentItem);
				}
			}
		}

		/// <summary>
		/// Linear scan of the selected handles; a null array counts as not selected.
		/// </summary>
		private bool IsRowSelected(int rowHandle) {
			int[] selectedRows = GridView.GetSelectedRows();
			if (selectedRows == null)
				return false;

			foreach (int selectedRowHandle in selectedRows) {
				if (selectedRowHandle == rowHandle)
					return true;
			}

			return false;
		}

		/// <summary>
		/// 获取当前选择状态
		/// </summary>
		protected override int SelectedItemsCount {
			// The focused row counts as selected even when it is outside the selection: with rows
			// 1 and 4 selected and focus on 7 the count is 3, with focus on 4 it is 2.
			get {
				if (DataSource == null || GridView.RowCount == 0) {
					return 0;
				}
				if (!(GridView.GetSelectedRows() ?? new int[0]).Contains(GridView.FocusedRowHandle)) {
					return GridView.SelectedRowsCount + 1;
				}
				return GridView.SelectedRowsCount;
			}
		}

		/// <summary>
		/// 获取当前选择状态的值。
		/// </summary>
		protected override bool CurrentItemSelected {
			// Unlike SelectedItemsCount, this reports only whether the focused row is in the
			// actual selection.
			get {
				if (DataSource == null || GridView.RowCount == 0) {
					return false;
				}
				return ((GridView.GetSelectedRows())).Contains(GridView.FocusedRowHandle);
			}
		}

		/// <summary>
		/// Returns null without data or rows. Collects the objects of all selected rows, skipping
		/// handles that map to no valid index, then appends the focused row's object when it was
		/// not among them, matching SelectedItemsCount; lostFocusedRow is true when the focused row
		/// is already selected.
		/// </summary>
		protected override BizObject[] GetSelectedItems() {
			if (DataSource == null || GridView.RowCount == 0) {
				return null;
			}
			var selectedRows = GridView.GetSelectedRows();
			if (selectedRows == null) {
				selectedRows = new int[0];
			}

			bool lostFocusedRow = false;
			var focusedRowHandle = GridView.FocusedRowHandle;
			foreach (var selectedRowHandle in selectedRows) {
				if (selectedRowHandle == focusedRowHandle) {
					lostFocusedRow = true;
					break;
				}
			}

			// One extra slot for the focused row that may be appended.
			var list = new List<BizObject>(GridView.SelectedRowsCount + 1);

			for (int i = 0; i < selectedRows.Length; i++) {
				int index = GridView.GetDataSourceRowIndex(selectedRows[i]);
				if (index != int.MinValue && index >= 0 && index < DataSource.Count) {
					list.Add(DataSource[index]);
				}
			}
			if (!lostFocusedRow) {
				int index = GridView.GetDataSourceRowIndex(focusedRowHandle);
				if (index != int.MinValue && index >= 0 && index < DataSource.Count) {
					list.Add(DataSource[index]);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Clears the selection, selects the row of every given item and focuses the first item,
		/// all inside BeginUpdate and BeginSelection; null or an empty array only clears.
		/// _oldFocused is reset first so the CurrentItem setter unselects the previously focused
		/// row.
		/// </summary>
		protected override void SetSelectedItems(BizObject[] items) {
			_oldFocused = false;
			gridCtrl.BeginUpdate();
			GridView.BeginSelection();
			try {
				GridView.ClearSelection();
				if ((items != null) && (items.Length > 0)) {
					int firstKeyIndex = GridView.GetRowHandle(items[0].Index);
					foreach (BizObject item in items) {
						var rowHandle = GridView.GetRowHandle(item.Index);
						GridView.SelectRow(rowHandle);
					}
					// CurrentItem is set only when focus is not already on the first item's row.
					if (GridView.FocusedRowHandle != firstKeyIndex) {
						CurrentItem = items[0];
					}
				}
			} finally {
				GridView.EndSelection();
				gridCtrl.EndUpdate();
			}
		}

		/// <summary>
		/// (See <see cref="DataForm.DeleteSelected" />).
		/// </summary>
		protected override void DeleteSelected() {
			// Returns focus to the grid after the base delete, even when it throws, but only if
			// the grid had focus before.
			var focused = gridCtrl.Focused;
			try {
				base.DeleteSelected();
			} finally {
				if (focused) {
					gridCtrl.Focus();
				}
			}
		}

		#region IPlugInDataForm 成员

		/// <summary>
		/// Bof and Eof follow the view's first-row and last-row state.
		/// </summary>
		public override bool Bof {
			get { return this.GridView.IsFirstRow; }
		}

		public override bool Eof {
			get { return this.GridView.IsLastRow; }
		}

		/// <summary>
		/// A focused group row is expanded, without its child groups, before moving, so the move
		/// steps into its first child instead of past the group.
		/// </summary>
		public override bool MoveNext() {
			if (this.Eof)
				return false;
			if (this.GridView.IsGroupRow(this.GridView.FocusedRowHandle)) {
				this.GridView.ExpandGroupRow(this.GridView.FocusedRowHandle, false);
			}
			this.GridView.MoveNext();
			return true;
		}

		public override bool MovePrior() {
			if (this.Bof)
				return false;
			// If stepping back lands on the parent group of the row just left, focus stays there.
			// Otherwise, while focus is on a group row, that group is expanded and focus drops to
			// its last child, so stepping back past a collapsed group ends on its last data row.
			int parentRowHandle = this.GridView.GetParentRowHandle(this.GridView.FocusedRowHandle);
			this.GridView.MovePrev();
			if (parentRowHandle == this.GridView.FocusedRowHandle)
				return true;
			while (this.GridView.IsGroupRow(this.GridView.FocusedRowHandle)) {
				int childRowCount = this.GridView.GetChildRowCount(this.GridView.FocusedRowHandle);
				this.GridView.ExpandGroupRow(this.GridView.FocusedRowHandle, false);
				this.GridView.FocusedRowHandle = this.GridView.GetChildRowHandle(this.GridView.FocusedRowHandle,
				                                                                 childRowCount - 1);
			}
			return true;
		}

		/// <summary>
		/// MoveLast and MoveFirst return false when focus is already at that end.
		/// </summary>
		public override bool MoveLast() {
			if (this.Eof)
				return false;
			this.GridView.MoveLast();
			return true;
		}

		public override bool MoveFirst() {
			if (this.Bof)
				return false;
			this.GridView.MoveFirst();
			return true;
		}
		#endregion

		/// <summary>
		/// 初始化该网格的列，并给该列设定格式。
		/// </summary>
		/// <param name="bizObjectList">对象的链接列表。</param>
		protected override void InitializeColumns(BizObjectList bizObjectList) {
			// After the base step, every editor, band, column and map entry is cleared so columns
			// can be rebuilt; this also removes the designer's repositoryItemCheckEdit1 from
			// RepositoryItems.
			base.InitializeColumns(bizObjectList);
			gridCtrl.RepositoryItems.Clear();
			_bandMap.Clear();
			_columnMap.Clear();
			_fieldMap.Clear();
			GridView.Columns.Clear();
			if (GridView is BandedGridView) {
				(GridView as BandedGridView).Bands.Clear();
			}
		}

		private void gridCtrl_MouseDoubleClick(object sender, MouseEventArgs e) {
			ProcessDoubleClick();
		}

		/// <summary>
		/// 初始化工具栏
		/// </summary>
		protected override void InitializeToolBar() {
			// Adds a Ctrl+F Search command to the data category and main toolbar, and a
			// check-button ShowViewerInGrid command to the customize category. Both are enabled
			// only while an active DataSource exists; ShowViewerInGrid is visible only when the
			// form has at least one viewer.
			base.InitializeToolBar();
			IButtonBarCommand command = this.BarCommands.AddButtonCommand("Search_ItemID", this.BarCategories[CategoryConst.Data], "Tag_Search", false);
			command.ToolTip = "Search";
			command.IconGlyph = (System.Drawing.Image)CommonResources.Resources["Search"];
			command.ActionExecute += Search_ItemClick;
			command.ActionUpdate += Search_ItemUpdate;
			command.Shortcut = Shortcut.CtrlF;
			this.MainToolBar.AddCommand(command.ItemId, "Command_Data", false);

			IBarCategory category = this.BarCategories[CategoryConst.CustomizeToolBar];
			IButtonBarCommand showViewerInGridCommand = this.BarCommands.AddButtonCommand("ShowViewerInGrid_ItemID", category, "Command_ShowViewerInGrid", false);
			showViewerInGridCommand.ToolTip = "Command_ShowViewerInGrid";
			showViewerInGridCommand.IconGlyph = (System.Drawing.Image)CommonResources.Resources["ShowViewerInGrid"];
			showViewerInGridCommand.ActionExecute += ShowViewerInGrid_ItemClick;
			showViewerInGridCommand.ActionUpdate += ShowViewerInGrid_ItemUpdate;
			showViewerInGridCommand.ButtonStyle = ButtonCommandStyle.Check;
			this.MainToolBar.AddCommand(showViewerInGridCommand.ItemId, Guid.Empty, true);
		}

		/// <summary>
		/// With viewers hidden, before the base rebuild, viewer column widths are stored under
		/// FieldName plus "_width", viewers are reset and the saved AutoRowHeight is put back. With
		/// viewers shown, after the rebuild, one viewer column per viewer is added at its stored
		/// width, and AutoRowHeight is remembered and forced on. Example: a 150-wide viewer column
		/// "Img" is stored as "Img_width" = 150 and comes back at that width.
		/// </summary>
		internal override void RefreshColumnsInternal(Data.BizObjectList value) {
			if (!_viewersShowed) {
				foreach (GridColumn column in this.GridView.Columns) {
					if (column is ViewerGridColumn && this.ExtensibleFormSettingsNode != null) {
						this.ExtensibleFormSettingsNode.StoreValue(column.FieldName + "_width", column.Width);
					}
				}
				ResetColumnViewers();
				if (_autoRowHeightStored) {
					Settings["AutoRowHeight"].AsBoolean = _autoRowHeight;
					_autoRowHeightStored = false;
				}
				Settings.ApplyToGrid();
			}
			base.RefreshColumnsInternal(value);
			if (_viewersShowed) {
				IPlugInDataFormViewers viewers = this;
				for (int index = 0; index < viewers.Count; index++) {
					IViewerSourceInfo viewerSourceInfo = viewers[index];
					var column = this.AddViewerColumn(viewerSourceInfo.IViewerSource, viewerSourceInfo.Caption,
					                                      false);

					if (this.ExtensibleFormSettingsNode != null) {
						var c = (GridColumn)column;
						var savedWidth = this.ExtensibleFormSettingsNode.RestoreValue(c.FieldName + "_width");
						if (savedWidth != null) {
							// The stored value is unboxed as int, matching the column.Width stored
							// above.
							c.Width = (int)savedWidth;
						}
					}
				}
				_autoRowHeight = Settings["AutoRowHeight"].AsBoolean;
				_autoRowHeightStored = true;
				Settings["AutoRowHeight"].AsBoolean = true;
				Settings.ApplyToGrid();
			}
		}

		#region Action 定义（Excel、Search 和 ShowViewerInGrid）

		private void Search_ItemClick(object sender, ActionExecuteEventArgs e) {
			QuickFind();
		}

		private void ShowViewerInGrid_ItemUpdate(object sender, ActionUpdateEventArgs e) {
			e.Action.Enabled = (DataSource != null) && DataSource.IsActive;
			e.Action.Visible = ((IPlugInDataFormViewers)this).Count > 0;
		}

		/// <summary>
		/// Column settings are saved before toggling, so the current mode's layout is kept; columns
		/// are then rebuilt for the new mode and the button's check state follows _viewersShowed.
		/// </summary>
		private void ShowViewerInGrid_ItemClick(object sender, ActionExecuteEventArgs e) {
			SaveColumnSettings();
			_viewersShowed = !_viewersShowed;
			RefreshColumnsInternal(DataSource);
			e.Action.Checked = _viewersShowed;
		}

		private void Search_ItemUpdate(object sender, ActionUpdateEventArgs e) {
			e.Action.Enabled = (DataSource != null) && DataSource.IsActive;
		}

		/// <summary>
		/// 搜索表单对话框
		/// </summary>
		/// <returns></returns>
		protected virtual Data.BizObject ShowSearchForm() {
			return SearchForm.ShowSearchDialog(ExtensibleApplication, DataSource);
		}

		/// <summary>
		/// 快速查询
		/// </summary>
		protected virtual void QuickFind() {
			// Shows the search dialog for the current DataSource; when an object is chosen the
			// form locates the row whose "Id" equals that object's "Id" value, and a null result
			// does nothing.
			Data.BizObject bizObject = ShowSearchForm();
			if (bizObject != null) {
				var pkName = "Id";
				((IPlugInDataForm)this).Locate(pkName, bizObject[pkName].Value);
			}
		}
		#endregion

		#region 删除处理覆写
		/// <summary>
		/// 处理删除之前事件。
		/// </summary>
		protected override void DeleteInternal() {
			// Paired with DeletedInternal, so scroll is notified once after the delete unless a
			// focused-row change in between already did it and cleared the flag.
			_delChanged = true;
		}

		/// <summary>
		/// 处理删除之后事件。
		/// </summary>
		protected override void DeletedInternal() {
			if (_delChanged) {
				_delChanged = false;
				NotifyScroll(CurrentItem);
			}
		}
		#endregion

		/// <summary>
		/// 从数据集合中获取某一索引的对象。
		/// </summary>
		/// <param name="rowHandle">索引</param>
		/// <returns>位于该索引处的对象。</returns>
		protected Data.BizObject GetItemByRowHandle(int rowHandle) {
			// Same handle-to-index mapping as CurrentItem, but for any row handle; invalid or
			// out-of-range indexes give null.
			if (DataSource == null) {
				return null;
			}
			int index = GridView.GetDataSourceRowIndex(rowHandle);
			if (index == int.MinValue || index >= DataSource.Count) {
				return null;
			}
			return DataSource[index];
		}

		/// <summary>
		/// 改变焦点行处理方法
		/// </summary>
		protected virtual void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
			// Clears the pending-delete flag because this notification already reports the new
			// current item, then re-checks the focused column's editability for the new row.
			_delChanged = false;
			NotifyScroll(CurrentItem);
			if (CurrentItem != null) {
				CheckFocusedColumnEditable(GridView.FocusedColumn);
			}
		}

		protected virtual void GridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e) {
			CheckFocusedColumnEditable(e.FocusedColumn);
		}

		/// <summary>
		/// 检查列是否可以编辑
		/// </summary>
		/// <param name="column"></param>
		protected virtual void CheckFocusedColumnEditable(DevExpress.XtraGrid.Columns.GridColumn column) {
			// When the form is not editable the column is locked. Otherwise AllowEdit follows a
			// Property's AllowEdit: the editor's LookupProperty for lookup editors, else the
			// current item's property named by the column's FieldName. A missing property or item
			// leaves AllowEdit as it is, and it is written only when it differs.
			if (column == null) {
				return;
			}
			if (!Editable) {
				column.OptionsColumn.AllowEdit = false;
				return;
			}
			Property property;
			if (column.ColumnEdit is RepositoryItemLookupObject) {
				var itemLookupObject = (RepositoryItemLookupObject)column.ColumnEdit;
				property = itemLookupObject.LookupProperty;
				if (property == null) {
					return;
				}
			} else {
				var bizObject = CurrentItem;
				if (bizObject == null) {
					return;
				}
				property = bizObject[column.FieldName];
			}
			if ((column.OptionsColumn.AllowEdit != property.AllowEdit)) {
				column.OptionsColumn.AllowEdit = property.AllowEdit;
			}
		}

		/// <summary>
		/// 选择网格的行
		/// </summary>
		protected override void SelectAll() {
			GridView.SelectAll();
		}

		private void gridCtrl_KeyDown(object sender, KeyEventArgs e) {
			// Enter behaves like a double-click on the focused item.
			if (e.KeyCode == Keys.Return) {
				ProcessDoubleClick();
			}
		}

		private void gridCtrl_MouseUp(object sender, MouseEventArgs e) {
			// A right-click opens the form's popup menu at the cursor's screen position.
			if (e.Button == MouseButtons.Right) {
				((BarPopupMenu)this.BarPopupMenu).ShowPopup(Control.MousePosition);
			}
		}

		/// <summary>
		/// 过程详细窗体改变。
		/// </summary>
		protected override void DetailFormChanged() {
			this.Refresh();
		}

		/// <summary>
		/// Indicates whether entering and editing the data items is allowed.
		/// </summary>
		public bool Editable {
			get {
				return _editable;
			}
			// Setting the same value does nothing. A change updates the view's Editable option and
			// re-checks the focused column, so that column can stay read-only when its property
			// disallows edits.
			set {
				if (_editable != value) {
					_editable = value;
					if (this.GridView != null) {
						this.GridView.OptionsBehavior.Editable = _editable;
						if (this.GridView.FocusedColumn != null) {
							CheckFocusedColumnEditable(this.GridView.FocusedColumn);
						}
					}
				}
			}
		}

		/// <summary>
		/// 新建网格视图，管理网格列分组
		/// </summary>
		private void CreateGridView() {
			// Drops the designer's gridView1 and makes the view from GetNewGridView the only view
			// and MainView of gridCtrl. Columns are not auto-populated, so only columns added
			// through AddColumn appear; multi-select through the row indicator is on, and focus is
			// kept when data updates. Banded views may not move bands or columns to other parents.
			// Focus, row-update and leave-row handlers are attached here.
			this.gridView1 = null;
			this._gridView = GetNewGridView();
			gridCtrl.ViewCollection.Clear();
			gridCtrl.MainView = this._gridView;
			this._gridView.GridControl = this.gridCtrl;
			this._gridView.Columns.Clear();
			this._gridView.Name = "GridView";
			this._gridView.OptionsCustomization.AllowFilter = true;
			this._gridView.OptionsMenu.EnableFooterMenu = false;
			this._gridView.OptionsPrint.AutoWidth = false;
			this._gridView.OptionsView.ColumnAutoWidth = false;
			this._gridView.OptionsView.ShowFooter = false;
			this._gridView.OptionsView.ShowIndicator = true;
			this._gridView.OptionsBehavior.Editable = _editable;
			this._gridView.OptionsBehavior.AutoPopulateColumns = false;
			this._gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this._gridView.OptionsMenu.EnableGroupPanelMenu = true;
			this._gridView.OptionsSelection.MultiSelect = true;
			this._gridView.OptionsSelection.UseIndicatorForSelection = true;
			this._gridView.OptionsBehavior.ImmediateUpdateRowPosition = false;
			this._gridView.OptionsBehavior.KeepFocusedRowOnUpdate = true;
			this._gridView.OptionsHint.ShowCellHints = true;
			this._gridView.OptionsHint.ShowColumnHeaderHints = true;
			// Saved layouts leave out sorting, grouping and filters; SaveGridLayout and
			// RestoreColumnSettings carry those across a refresh separately.
			this._gridView.OptionsLayout.StoreDataSettings = false;
			this._gridView.OptionsNavigation.AutoFocusNewRow = true;
			this._gridView.OptionsNavigation.AutoMoveRowFocus = true;
			this._gridView.OptionsNavigation.EnterMoveNextColumn = true;
			this._gridView.OptionsNavigation.UseTabKey = false;
			this._gridView.OptionsFilter.UseNewCustomFilterDialog = true;
			// Filter popups list at most 20 distinct values.
			this._gridView.OptionsFilter.ColumnFilterPopupMaxRecordsCount = 20;
			if (this._gridView is BandedGridView) {
				(this._gridView as BandedGridView).OptionsCustomization.AllowChangeBandParent = false;
				(this._gridView as BandedGridView).OptionsCustomization.AllowChangeColumnParent = false;
			}
			this._gridView.FocusedRowChanged +=
				new FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
			this.GridView.FocusedColumnChanged += new FocusedColumnChangedEventHandler(GridView_FocusedColumnChanged);
			this._gridView.RowUpdated +=
				new RowObjectEventHandler(gridView_RowUpdated);
			this._gridView.BeforeLeaveRow += gridView_BeforeLeaveRow;
			_bandMap.Clear();
			_columnMap.Clear();
			_fieldMap.Clear();
		}

		/// <summary>
		/// When the grid commits a row, a modified list object is saved through SaveItem with true
		/// as its second argument.
		/// </summary>
		private void gridView_RowUpdated(object sender, RowObjectEventArgs e) {
			Data.BizObject item = GetItemByRowHandle(e.RowHandle);
			if ((item != null) && item.Modified) {
				SaveItem(item, true);
			}
		}

		/// <summary>
		///  离开行之前 
		/// </summary>
		protected virtual void gridView_BeforeLeaveRow(object sender, RowAllowEventArgs e) {
			// A modified row is saved before focus leaves it, and leaving is allowed only if the
			// object is no longer Modified, so a failed save keeps focus on the row. If saving
			// throws, leaving is refused and the exception is rethrown.
			try {
				Data.BizObject item = GetItemByRowHandle(e.RowHandle);
				if ((item != null) && item.Modified) {
					SaveItem(item, true);
					e.Allow = !item.Modified;
				}
			} catch {
				e.Allow = false;
				throw;
			}
		}

		/// <summary>
		/// 清除网格列。
		/// </summary>
		protected void ClearGridColumns() {
			// Clears columns and all three maps together; the bands themselves stay.
			GridView.Columns.Clear();
			_bandMap.Clear();
			_columnMap.Clear();
			_fieldMap.Clear();
		}

		/// <summary>
		/// The view's data update nests inside the base one: the base begins first and ends last.
		/// </summary>
		protected override void BeginDataUpdate() {
			base.BeginDataUpdate();
			GridView.BeginDataUpdate();
		}

		protected override void EndDataUpdate() {
			GridView.EndDataUpdate();
			base.EndDataUpdate();
		}

		/// <summary>
		/// Gets the GridView
		/// </summary>
		protected internal DevExpress.XtraGrid.Views.Grid.GridView GridView {
			get {
				return this._gridView;
			}
		}

		/// <summary>
		///把当前焦点设置到了IDataForm对应的控件上。
		///IDataForm接口的实现类控件可以重载该方法以合理设置焦点。
		/// </summary>
		protected override void SetFocus() {
			ActiveControl = this.gridCtrl;
		}

		/// <summary>
		/// 检查窗体控件的最小尺寸。
		/// </summary>
		protected override void CheckMinimumSize() {
		}

		/// <summary>
		/// 获取列的设置。
		/// </summary>
		internal virtual GridSettings Settings {
			get {
				return this._gridSettings;
			}
		}

		/// <summary>
		///添加该窗体的布局设置。
		///该方法被FormSetList实现类调用，以初始化FormSetList。
		/// </summary>
		///<see cref="FormSettingsList"/>
		protected override void AddFormSettings() {
			base.AddFormSettings();
			// Created after the base settings and registered in FormSettingsCollection; Settings
			// returns null until this runs.
			_gridSettings = new GridSettings(this, this.ExtensibleApplication);
			//被FormSettingsList管理基类。
			this.FormSettingsCollection.Add(_gridSettings, true);
		}

		/// <summary>
		///  刷新接口变化。
		/// </summary>
		protected override void RefreshClick() {
			// Snapshots grouping and filter state before the base refresh, because saved layouts
			// exclude data settings; RestoreColumnSettings reapplies the snapshot.
			SaveGridLayout();
			base.RefreshClick();
		}

		protected override void LockForm(bool locked) {
			base.LockForm(locked);
			// The grid is hidden while the form is locked and shown again when unlocked; the write
			// is skipped when visibility already matches.
			if (this.gridCtrl != null && this.gridCtrl.Visible == locked) {
				this.gridCtrl.Visible = !locked;
			}
		}

		/// <summary>
		/// (Saves grid column settings).
		/// </summary>
		private void SaveGridLayout() {
			// Keeps the view's SortInfo and each column's FilterMode and FilterInfo, keyed by
			// FieldName.
			_sortInfo = GridView.SortInfo;
			_columnFilterMode = new Hashtable();
			_columnFilter = new Hashtable();
			for (int i = 0; i < this._gridView.Columns.Count; i++) {
				GridColumn gridColumn = this._gridView.Columns[i];
				_columnFilterMode.Add(gridColumn.FieldName, gridColumn.FilterMode);
				_columnFilter.Add(gridColumn.FieldName, gridColumn.FilterInfo);
			}
		}

		/// <summary>
		/// Steps run in order: base restore, grid settings applied with AutoRowHeight forced on
		/// while viewers show, editors swapped by RestoreGridSettings, then the designer layout,
		/// default-layout capture and stored layout inside BeginUpdate. A view without columns
		/// stops after the editor swap. Finally, grouping and filters from the SaveGridLayout
		/// snapshot are reapplied once and the snapshot is cleared.
		/// </summary>
		protected override void RestoreColumnSettings() {
			base.RestoreColumnSettings();
			if (_viewersShowed) {
				Settings["AutoRowHeight"].AsBoolean = true;
			}
			Settings.ApplyToGrid();
			RestoreGridSettings();
			if (this._gridView.Columns.Count == 0) {
				return;
			}
			this._gridView.BeginUpdate();
			try {
				this.designSaveGrid.Apply();
				if (ExtensibleFormSettingsNode != null) {
					// Captured only on the first restore, after designSaveGrid.Apply, so
					// ResetFormSettings goes back to that layout.
					if (_defaultGridLayout == null) {
						_defaultGridLayout = new MemoryStream();
						this._gridView.SaveLayoutToStream(_defaultGridLayout);
					}
					object storedData = ExtensibleFormSettingsNode.RestoreValue(GridViewSaveName());
					if (storedData != null) {
						Stream stream = (Stream)storedData;
						// Rewound because the same stored stream object may already have been
						// written or read.
						stream.Position = 0;
						this._gridView.RestoreLayoutFromStream(stream);
					}
				}
			} finally {
				this._gridView.EndUpdate();
			}
			if (_sortInfo != null) {
				// Only grouping is reapplied from the sort snapshot.
				foreach (GridColumnSortInfo info in _sortInfo) {
					GridColumn column = this._gridView.Columns[info.Column.FieldName];
					if (info.IsGrouped) {
						column.Group();
					}
				}
				_sortInfo = null;
			}
			if ((_columnFilterMode != null) && (_columnFilter != null)) {
				foreach (GridColumn column in this._gridView.Columns) {
					column.FilterMode = (ColumnFilterMode)_columnFilterMode[column.FieldName];
					// Each FilterInfo is cloned, so the column gets its own instance rather than
					// the snapshot's.
					ColumnFilterInfo val = (ColumnFilterInfo)((ColumnFilterInfo)_columnFilter[column.FieldName]).Clone();
					column.FilterInfo = val;
				}
				_columnFilterMode = null;
				_columnFilter = null;
			}
		}

		public override void ResetFormSettings() {
			base.ResetFormSettings();
			// Replays the captured default layout from its start; before any capture only the base
			// reset runs.
			if (_defaultGridLayout != null) {
				_defaultGridLayout.Position = 0;
				this._gridView.RestoreLayoutFromStream(_defaultGridLayout);
			}
		}

		/// <summary>
		/// (Restore columns settings).
		/// </summary>
		internal void RestoreGridSettings() {
			// Only editors of exactly RepositoryItemCalcEdit or RepositoryItemTextEdit type are
			// swapped: to a word-wrapping, auto-height memo edit when rows auto-size, else to a
			// new text edit. Either way the column then clears errors while typing, and a
			// calc-edit column ends up with a text or memo editor.
			for (int i = 0; i < this._gridView.Columns.Count; i++) {
				GridColumn column = this._gridView.Columns[i];
				if (column.ColumnEdit.GetType() == (typeof(RepositoryItemCalcEdit))
					|| column.ColumnEdit.GetType() == (typeof(RepositoryItemTextEdit))) {
					if (!(column.ColumnEdit is RepositoryItemImageComboBox)) {
						if (this._gridView.OptionsView.RowAutoHeight) {
							var repo = new RepositoryItemMemoEdit {
								WordWrap = true,
								AutoHeight = true
							};
							repo.EditValueChanging += ColumnEdit_EditValueChanging;
							column.ColumnEdit = repo;
						} else {
							column.ColumnEdit = new RepositoryItemTextEdit();
							column.ColumnEdit.EditValueChanging += ColumnEdit_EditValueChanging;
						}
					}
				}
			}
		}

		private string AdvGridViewSaveName() {
			AdvBandedGridView stream = this._gridView as AdvBandedGridView;
			// Example: 2 bands and 7 columns give "AdvBandedGrid_Bands_2_Columns_7", so a stored
			// layout is restored only for the same counts.
			return "AdvBandedGrid_Bands_" + stream.Bands.Count + "_" + "Columns_" + ((BandedGridView)stream).Columns.Count;
		}

		/// <summary>
		/// Reads settings from the grid, but while viewers show puts back the pre-viewer
		/// AutoRowHeight so the forced value is not saved; then it saves and, when a settings node
		/// exists, stores the layout stream under GridViewSaveName.
		/// </summary>
		protected internal override void SaveColumnSettings() {
			base.SaveColumnSettings();
			this.Settings.GetFromGrid();
			if (this._autoRowHeight != this.Settings["AutoRowHeight"].AsBoolean && _viewersShowed) {
				this.Settings["AutoRowHeight"].AsBoolean = this._autoRowHeight;
			}
			this.Settings.Save();
			if (this.ExtensibleFormSettingsNode != null) {
				var stream = new MemoryStream();
				this._gridView.SaveLayoutToStream(stream);
				this.ExtensibleFormSettingsNode.StoreValue(GridViewSaveName(), stream);
			}
		}

		/// <summary>
		/// Flat and plain banded views use "Columns_" plus the column count, e.g. "Columns_12";
		/// viewer columns change the count, so each viewer mode keeps its own stored layout.
		/// </summary>
		private string GridViewSaveName() {
			if (this._gridView is AdvBandedGridView) {
				return AdvGridViewSaveName();
			}
			return "Columns_" + ((BaseView)this._gridView).Columns.Count;
		}

		/// <summary>
		/// Example: column "colName" in a 5-column view gives "col5_colName".
		/// </summary>
		private string ColumnSaveName(GridColumn gl) {
			return string.Format("col{0}_{1}", ((BaseView)this._gridView).Columns.Count, gl.Name);
		}

		#region Drag
		/// <summary>
		/// Empty virtual hooks wired to gridCtrl's drag events, with AllowDrop on, for subclasses
		/// to override.
		/// </summary>
		protected virtual void gridCtrl_DragDrop(object sender, DragEventArgs e) {
		}

		protected virtual void gridCtrl_DragEnter(object sender, DragEventArgs e) {
		}

		protected virtual void gridCtrl_DragLeave(object sender, EventArgs e) {
		}

		protected virtual void gridCtrl_DragOver(object sender, DragEventArgs e) {
		}
		#endregion

		/// <summary>
		/// 更新当前行
		/// </summary>
		protected void GridViewUpdateCurrentRow() {
			// When an in-place editor has focus, its EditValue is written into the current item's
			// property for the focused column before UpdateCurrentRow commits the row, which can
			// raise RowUpdated and save the item.
			if (GridView.IsEditing) {
				if (GridView.IsEditorFocused) {
					GridColumn column = GridView.FocusedColumn;
					if (column != null) {

						CurrentItem[column.FieldName].Value = GridView.ActiveEditor.EditValue;
					}
				}
			}

			GridView.UpdateCurrentRow();
		}

		protected override void ApplyItemClick() {
			// Commits the grid's pending row edit before the base apply runs.
			GridViewUpdateCurrentRow();
			base.ApplyItemClick();
		}

		protected override void CancelItemClick() {
			// Discards the grid's pending row edit before the base cancel runs.
			GridView.CancelUpdateCurrentRow();
			base.CancelItemClick();
		}

		protected override void UpdateFormView() {
			base.UpdateFormView();
			// Status text changes only while the grid has focus: no data, a selection count when
			// more than one row is selected, or else the list caption and total count. Example: 3
			// selected rows of list "Orders" fill Info_SelectedInfo with "Orders" and 3.
			if ((gridCtrl != null) && gridCtrl.Focused) {
				if (DataSource == null) {
					SetStatusText((Translate)"Info_NoData");
				} else if ((GridView.SelectedRowsCount > 1)) {
					string value = (Translate)"Info_SelectedInfo";
					SetStatusText(string.Format(value, DataSource.Caption, GridView.SelectedRowsCount));
				} else {
					string pageValueFormat = TranslateHelper.GetValue("Info_PageInfo");
					SetStatusText(string.Format(pageValueFormat, DataSource.Caption, DataSource.Count));
				}
			}
		}

		protected override bool CanPaste {
			get {
				// Paste is offered only while the grid itself has focus.
				return ((gridCtrl != null) && gridCtrl.Focused) && base.CanPaste;
			}
		}

		protected override Control ScrollDebounceControl {
			get { return gridCtrl; }
		}

		protected override void CreateNewItem() {
			// In editable mode the new object becomes the focused grid row for inline entry;
			// otherwise the base creation path runs.
			if (this.Editable && DataSource != null) {
				this.CurrentItem = this.CreateNewItemInstance();
			} else {
				base.CreateNewItem();
			}
		}

		protected internal override void PropertiesClick() {
			// The edit dialog opens only in read-only mode; in editable mode the command does
			// nothing.
			if (!this.Editable) {
				ShowItemEditDlg(CurrentItem);
			}
		}

		public IDataControl DataControl {
			get { return this.dataControl; }
		}

		public DataControlStyle DataControlStyle {
			get { return this.dataControlStyle; }
			set { this.dataControlStyle = value; }
		}

		public AllowedDataControlStyle AllowedStyle {
			get { return this.allowedStyle; }
			set { this.allowedStyle = value; }
		}
		public FilterMode FilterMode {
			get { return this.filterMode; }
			set { this.filterMode = value; }
		}

		/// <summary>
		/// 清除资源
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 窗体设计器生成的代码

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Applied in RestoreColumnSettings before the stored layout is restored.
		/// </summary>
		protected DesignSaveGrid designSaveGrid;
		/// <summary>
		/// Holds the DataSource and the repository items; the DataSource property reads straight
		/// from it.
		/// </summary>
		protected SafeGridControl gridCtrl;
		/// <summary>
		/// Designer view; CreateGridView sets it to null and replaces it on gridCtrl.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

		/// <summary>
		///设计器支持所需的方法 - 不要修改
		///使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridForm));
			this.designSaveGrid = new Zenvidex.Fenvolin.Forms.DesignSaveGrid(this.components);
			this.panelFill = new DevExpress.XtraEditors.PanelControl();
			this.gridCtrl = new Zenvidex.Fenvolin.Forms.SafeGridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.panelFill)).BeginInit();
			this.panelFill.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCtrl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// designSaveBars
			// 
			resources.ApplyResources(this.designSaveBars, "designSaveBars");
			// 
			// designSaveGrid
			// 
			this.designSaveGrid.GridControl = null;
			resources.ApplyResources(this.designSaveGrid, "designSaveGrid");
			// 
			// panelFill
			// 
			this.panelFill.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelFill.Controls.Add(this.gridCtrl);
			resources.ApplyResources(this.panelFill, "panelFill");
			this.panelFill.Name = "panelFill";
			// 
			// gridCtrl
			// 
			this.gridCtrl.AllowDrop = true;
			resources.ApplyResources(this.gridCtrl, "gridCtrl");
			// 
			// gridCtrl.EmbeddedNavigator
			// 
			this.gridCtrl.EmbeddedNavigator.Buttons.Append.Enabled = false;
			this.gridCtrl.EmbeddedNavigator.Buttons.Edit.Enabled = false;
			this.gridCtrl.EmbeddedNavigator.Buttons.Remove.Enabled = false;
			this.gridCtrl.EmbeddedNavigator.Name = "";
			this.gridCtrl.MainView = this.gridView1;
			this.gridCtrl.Name = "gridCtrl";
			this.gridCtrl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemCheckEdit1});
			this.gridCtrl.ShowOnlyPredefinedDetails = true;
			this.gridCtrl.UseEmbeddedNavigator = true;
			this.gridCtrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView1});
			this.gridCtrl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridCtrl_MouseDoubleClick);
			this.gridCtrl.DragEnter += new System.Windows.Forms.DragEventHandler(this.gridCtrl_DragEnter);
			this.gridCtrl.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridCtrl_DragDrop);
			this.gridCtrl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridCtrl_MouseUp);
			this.gridCtrl.DragLeave += new System.EventHandler(this.gridCtrl_DragLeave);
			this.gridCtrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCtrl_KeyDown);
			this.gridCtrl.DragOver += new System.Windows.Forms.DragEventHandler(this.gridCtrl_DragOver);

			// 
			// gridView1
			// 
			this.gridView1.GridControl = this.gridCtrl;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsView.ColumnAutoWidth = false;
			// 
			// repositoryItemCheckEdit1
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// GridForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelFill);
			this.Name = "GridForm";
			this.Controls.SetChildIndex(this.panelFill, 0);
			((System.ComponentModel.ISupportInitialize)(this.panelFill)).EndInit();
			this.panelFill.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridCtrl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Custom Designer Code
		private DevExpress.XtraEditors.PanelControl panelFill;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		#endregion
	}
}
