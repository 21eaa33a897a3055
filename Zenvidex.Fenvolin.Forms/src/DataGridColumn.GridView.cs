/*
 * Adapts one DevExpress grid column to the application's column interfaces, so callers can set
 * captions, widths, formats, sorting and bands without touching the grid directly. The constructor
 * picks a plain or banded column to match the owner's view and adds it to that view. It then
 * creates the cell editor and applies formatting in layers: a text style from the property type,
 * then an optional mask, then an optional format provider. Most properties forward straight to the
 * wrapped column, but the text style is also cached here. Editors handed out by GetColumnEditor
 * get an Enter handler that commits the cell, saves the current record and checks column focus.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.GridColumns;
using Zenvidex.Fenvolin.Forms.GridViews;

namespace Zenvidex.Fenvolin.Forms
{
	internal class DataGridColumn : BaseDataColumn, IGridColumn, IDataColumn
	{
		/// <summary>
		/// The wrapped grid column, fixed at construction; every property below reads or writes it
		/// through RealColumn.
		/// </summary>
		private readonly GridColumn _gridColumn;
		/// <summary>
		/// Cached because the grid keeps only the resulting format type and string, not the style
		/// that produced them.
		/// </summary>
		private TextStyle _textStyle;

		internal DataGridColumn(BaseDataColumns owner, PropertyDef propDef): base(owner, propDef)
		{
			_textStyle = TextStyle.Default;
			// The column class must match the view class. A view of neither kind leaves the field
			// null, and the check below throws NotSupportedException.
			if(GridViewCtrl is InternalGridView) {
				_gridColumn = new InternalGridColumn();
			}
			if(GridViewCtrl is InternalAdvBandedGridView) {
				_gridColumn = new InternalBandedGridColumn();
			}

			if(_gridColumn == null) {
				throw new NotSupportedException((string)(Translate)"未知的GridView类型");
			}

			_gridColumn.FieldName = propDef.Name;
			// The column is added before the editor is created and before VisibleIndex is computed
			// from the view's column count, which therefore already includes this column.
			GridViewCtrl.Columns.Add(_gridColumn);

			// Must run before anything touches ColumnEdit: SetTextStyle, the mask block and the
			// EditValueChanging subscription all dereference it.
			CreateColumnEdit(propDef.PropertyType);

			_gridColumn.Caption = propDef.Caption;
			_gridColumn.ToolTip = propDef.Description;
			SetTextStyle(GetTextStyle(propDef.PropertyType));

			// A mask overrides the format string chosen by the text style, for both display and
			// editing. The format type stays as the style set it.
			if(propDef.Mask != null && propDef.Mask != String.Empty) {
				_gridColumn.DisplayFormat.FormatString = propDef.Mask;
				_gridColumn.ColumnEdit.EditFormat.FormatString = propDef.Mask;
			}

			_gridColumn.Width = GetDefaultWidth(propDef.PropertyType);
			_gridColumn.Visible = true;
			// Uses the count after this column was added, so each new column is placed after the
			// existing visible ones.
			_gridColumn.VisibleIndex = _gridColumn.View.Columns.Count;

			// A format provider wins over the style and mask for display only. The editor's
			// EditFormat keeps the earlier settings, and the default width is replaced by 100.
			if(propDef.FormatProvider != null) {
				_gridColumn.DisplayFormat.FormatType = FormatType.None;
				_gridColumn.DisplayFormat.FormatString = propDef.FormatString;
				_gridColumn.DisplayFormat.Format = propDef.FormatProvider;

				_gridColumn.Width = 100;
			}

			_gridColumn.ColumnEdit.EditValueChanging += ColumnEdit_EditValueChanging;

			_gridColumn.OptionsColumn.AllowIncrementalSearch = true;
			_gridColumn.OptionsColumn.AllowSort = DefaultBoolean.True;
			_gridColumn.OptionsFilter.AllowFilter = true;
			_gridColumn.OptionsFilter.AllowAutoFilter = true;
			_gridColumn.FilterMode = DevExpress.Data.ColumnFilterMode.DisplayText;
		}

		protected GridControl GridCtrl
		{
			get
			{
				return ((CustomGridViewControl)Columns.Owner).GridCtrl;
			}
		}

		protected GridView GridViewCtrl
		{
			get
			{
				return ((CustomGridViewControl)Columns.Owner).GridViewCtrl;
			}
		}

		protected internal GridColumn RealColumn
		{
			get
			{
				return _gridColumn;
			}
		}

		protected override RepositoryItem ColumnEdit
		{
			get
			{
				return RealColumn.ColumnEdit;
			}
			set
			{
				RealColumn.ColumnEdit = value;
			}
		}

		public override String LookupFormType
		{
			get
			{
				return (EditorStyle == ColumnEditorStyle.Lookup) ? ((DataControlPopupContainerEdit) RealColumn.ColumnEdit).DefaultLookupFormType : null;
			}
			set
			{
				if(EditorStyle == ColumnEditorStyle.Lookup)
					((DataControlPopupContainerEdit) RealColumn.ColumnEdit).DefaultLookupFormType = value;
			}
		}

		public override String Name
		{
			get
			{
				return RealColumn.FieldName;
			}
		}

		public override String Caption
		{
			get
			{
				return RealColumn.Caption;
			}
			set
			{
				RealColumn.Caption = value;
			}
		}

		public override int Width
		{
			get
			{
				return RealColumn.Width;
			}
			set
			{
				RealColumn.Width = value;
			}
		}

		public override int Index
		{
			get
			{
				return RealColumn.AbsoluteIndex;
			}
			set
			{
				RealColumn.AbsoluteIndex = value;
			}
		}

		public override TextStyle TextStyle
		{
			get
			{
				return _textStyle;
			}
			set
			{
				SetTextStyle(value);
			}
		}

		/// <summary>
		/// Sets the display format for the style, then mirrors it into the editor so editing uses
		/// the same format. For example, Money gives Custom with "c2" on both. Default, Raw,
		/// RawBinary and CheckBox all clear the format. Any style not listed leaves the format
		/// unchanged but is still cached.
		/// </summary>
		private void SetTextStyle(TextStyle textStyle)
		{
			switch(textStyle) {
				case TextStyle.Default:
					RealColumn.DisplayFormat.FormatType = FormatType.None;
					RealColumn.DisplayFormat.FormatString = null;
					break;
				case TextStyle.Text:
					RealColumn.DisplayFormat.FormatType = FormatType.None;
					RealColumn.DisplayFormat.FormatString = null;
					break;
				case TextStyle.Date:
					RealColumn.DisplayFormat.FormatType = FormatType.DateTime;
					RealColumn.DisplayFormat.FormatString = "d";
					break;
				case TextStyle.Time:
					RealColumn.DisplayFormat.FormatType = FormatType.DateTime;
					RealColumn.DisplayFormat.FormatString = "t";
					break;
				case TextStyle.DateTime:
					RealColumn.DisplayFormat.FormatType = FormatType.DateTime;
					RealColumn.DisplayFormat.FormatString = "g";
					break;
				case TextStyle.Numeric:
					RealColumn.DisplayFormat.FormatType = FormatType.Numeric;
					RealColumn.DisplayFormat.FormatString = "n0";
					break;
				case TextStyle.Currency:
					RealColumn.DisplayFormat.FormatType = FormatType.Custom;
					RealColumn.DisplayFormat.FormatString = "c2";
					break;
				case TextStyle.Percent:
					RealColumn.DisplayFormat.FormatType = FormatType.Custom;
					RealColumn.DisplayFormat.FormatString = "p2";
					break;
			}
			RealColumn.ColumnEdit.EditFormat.FormatType = _gridColumn.DisplayFormat.FormatType;
			RealColumn.ColumnEdit.EditFormat.FormatString = _gridColumn.DisplayFormat.FormatString;
			_textStyle = textStyle;
		}

		public override TextAlignment TextAlignment
		{
			// Alignment is fixed: the getter always reports Default and the setter always throws.
			get
			{
				return TextAlignment.Default;
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public IGridBand Band
		{
			get
			{
				// Only a banded owner has bands. The wrapper is found by the grid band's name in
				// the owner's Bands collection, and an unbanded column yields null.
				if(Columns.Owner is BandedGridViewControl) {
					if(((BandedGridColumn)RealColumn).OwnerBand == null) {
						return null;
					}
					else {
						return ((BandedGridViewControl)Columns.Owner).Bands[((BandedGridColumn)RealColumn).OwnerBand.Name];
					}
				}
				return null;
			}
			set
			{
				// The value must be a DataGridBand, since its underlying grid band is assigned
				// directly, or null, which takes the column out of its band. On a non-banded owner
				// the setter throws.
				if(Columns.Owner is BandedGridViewControl) {
					((BandedGridColumn)RealColumn).OwnerBand = value == null ? null : ((DataGridBand)value).RealGridBand;
				}
				else {
					throw new NotSupportedException();
				}
			}
		}

		public SortOrder SortOrder
		{
			get
			{
				return RealColumn.SortOrder.ToSortOrder();
			}
			set
			{
				RealColumn.SortOrder = value.ToCustomSortOrder();
			}
		}

		public int SortIndex
		{
			get
			{
				return RealColumn.SortIndex;
			}
			set
			{
				RealColumn.SortIndex = value;
			}
		}

		public override bool Visible
		{
			get
			{
				return RealColumn.Visible;
			}
			set
			{
				// This and the following setters write only when the value differs, so assigning
				// the current value leaves the grid untouched.
				if(RealColumn.Visible != value) {
					RealColumn.Visible = value;
				}
			}
		}

		public override int VisibleIndex
		{
			get
			{
				return RealColumn.VisibleIndex;
			}
			set
			{
				if(RealColumn.VisibleIndex != value) {
					RealColumn.VisibleIndex = value;
				}
			}
		}

		public override String ToolTip
		{
			get
			{
				return RealColumn.ToolTip;
			}
			set
			{
				if(RealColumn.ToolTip != value) {
					RealColumn.ToolTip = value;
				}
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return RealColumn.OptionsColumn.ReadOnly;
			}
			set
			{
				if(RealColumn.OptionsColumn.ReadOnly != value) {
					RealColumn.OptionsColumn.ReadOnly = value;
				}
			}
		}

		public override String Mask
		{
			get
			{
				return RealColumn.DisplayFormat.FormatString;
			}
			set
			{
				// An unchanged mask returns early. Otherwise the new string goes to both the
				// display format and the editor's edit format, and the format type is left as it
				// is.
				if(RealColumn.DisplayFormat.FormatString == value) {
					return;
				}

				RealColumn.DisplayFormat.FormatString = value;
				RealColumn.ColumnEdit.EditFormat.FormatString = RealColumn.DisplayFormat.FormatString;
			}
		}

		public override bool CustomSorting
		{
			get
			{
				return RealColumn.SortMode == ColumnSortMode.Custom;
			}
			set
			{
				// True selects the grid's custom sort mode. False returns to the default mode
				// rather than restoring any earlier mode.
				RealColumn.SortMode = value ? ColumnSortMode.Custom : ColumnSortMode.Default;
			}
		}

		/// <summary>
		/// Any edit in progress clears the view's column errors, so a message from an earlier
		/// failed validation does not stay on screen while the user corrects the value.
		/// </summary>
		private void ColumnEdit_EditValueChanging(object sender, ChangingEventArgs e)
		{
			GridViewCtrl.ClearColumnErrors();
		}

		internal override void RemoveFromControl()
		{
			((CustomGridViewControl)Columns.Owner).GridViewCtrl.Columns.Remove(_gridColumn);
		}

		/// <summary>
		/// Boolean and unlisted types get Default, which clears the display format. String gets
		/// Raw, which also clears it.
		/// </summary>
		private static TextStyle GetTextStyle(PropertyType propType)
		{
			switch(propType) {
				case PropertyType.Boolean:
					return TextStyle.Default;
				case PropertyType.Time:
					return TextStyle.Time;
				case PropertyType.Date:
					return TextStyle.Date;
				case PropertyType.DateTime:
					return TextStyle.DateTime;
				case PropertyType.TimeSpan:
					return TextStyle.Numeric;
				case PropertyType.Decimal:
				case PropertyType.Float:
				case PropertyType.Integer:
					return TextStyle.Numeric;
				case PropertyType.Text:
					return TextStyle.Text;
				default:
					return TextStyle.Default;
			}
		}

		/// <summary>
		/// For example, a String column starts at 120 wide and a Date column at 60. The constructor
		/// overrides either value with 100 when a format provider is set.
		/// </summary>
		private static int GetDefaultWidth(PropertyType propType)
		{
			switch(propType) {
				case PropertyType.Decimal:
				case PropertyType.Float:
				case PropertyType.Integer:
				case PropertyType.Boolean:
				case PropertyType.Date:
				case PropertyType.DateTime:
					return 60;
				case PropertyType.Time:
					return 100;
				case PropertyType.TimeSpan:
				case PropertyType.Text:
					return 120;
				default:
					return 80;
			}
		}

		/// <summary>
		/// Every editor produced through this path gets the Enter handler. Each call subscribes
		/// again on the returned item.
		/// </summary>
		internal override RepositoryItem GetColumnEditor(ColumnEditorStyle style)
		{
			RepositoryItem result = base.GetColumnEditor(style);
			result.KeyDown += Editor_KeyDown;
			return result;
		}

		/// <summary>
		/// Only Enter is acted on. PostEditor writes the editor value into the row before
		/// HideEditor closes the editor, so SaveItem then sees the edited record. After saving, the
		/// data control checks whether the last column has focus. Handled stops the grid from
		/// processing the same Enter keystroke as well.
		/// </summary>
		private void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode != Keys.Return) {
				return;
			}
			GridViewCtrl.PostEditor();
			GridViewCtrl.HideEditor();

			((DataViewForm)((BaseDataControl)Columns.DataControl).ParentForm).SaveItem(Columns.DataControl.CurrentItem, false);
			((BaseDataControl)Columns.DataControl).CheckLastColumnFocused();

			e.Handled = true;
		}
		/// <summary>
		/// Passes straight through to the grid column's image index.
		/// </summary>
		public override int ImageIndex
		{
			get
			{
				return RealColumn.ImageIndex;
			}
			set
			{
				RealColumn.ImageIndex = value;
			}
		}
	}
}
