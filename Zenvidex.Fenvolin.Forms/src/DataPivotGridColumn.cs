/*
 * Wraps one DevExpress pivot grid field as a framework data column. The constructor adds a new
 * field to the owning control's inner pivot grid and fills in its field name, name and caption
 * from the property definition. Most properties then read or write that field directly. TextStyle
 * is kept locally and turned into the field's value format type and format string. Mask exposes
 * that same format string, so whichever of TextStyle or Mask is set last wins. Editing-related
 * members return fixed values and ignore writes, and RemoveFromControl takes the field out of the
 * collection it was added to.
 */
using System;
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors;
using PivotArea = Zenvidex.Fenvolin.Base.PivotArea;

namespace Zenvidex.Fenvolin.Forms
{
	internal class DataPivotGridColumn : BaseDataColumn, IPivotGridColumn, IDataColumn
	{
		/// <summary>
		/// Field created in the constructor and added to the grid; it stays in the grid until
		/// RemoveFromControl removes it.
		/// </summary>
		private readonly PivotGridField _pivotGridField;

		/// <summary>
		/// The grid keeps only the derived format, so the style itself is stored here for the
		/// getter.
		/// </summary>
		private TextStyle _textStyle;

		internal DataPivotGridColumn(BaseDataColumns owner, PropertyDef propDef) : base(owner, propDef)
		{
            // Set without calling the TextStyle setter, so the new field keeps the value format it
            // was created with.
            _textStyle = TextStyle.Default;
			// The cast requires the owning collection to be a DataPivotGridColumns; the new field
			// goes into that control's inner grid.
			_pivotGridField = ((DataPivotGridColumns)Columns).OwnerPivotGridControl.RealPivotGridControl.Fields.Add();
            _pivotGridField.FieldName = propDef.Name;
            // The name is "pvgf" followed by the property name, so a property "Amount" gives
            // "pvgfAmount".
            _pivotGridField.Name = "pvgf" + propDef.Name;
            _pivotGridField.Caption = propDef.Caption;
		}

		/// <summary>
		/// The pivot column offers no in-place editor, matching AllowEdit in
		/// PivotGridControlOptions, which is always false; assignments are discarded.
		/// </summary>
		protected override RepositoryItem ColumnEdit
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public override string LookupFormType
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return _pivotGridField.Options.ReadOnly;
			}
			set
			{
				_pivotGridField.Options.ReadOnly = true;
			}
		}

		/// <summary>
		/// There is no setter; the name is always the field name taken from the property
		/// definition.
		/// </summary>
		public override string Name
		{
			get
			{
				return _pivotGridField.FieldName;
			}
		}

		public override string Caption
		{
			get
			{
				return _pivotGridField.Caption;
			}
			set
			{
				_pivotGridField.Caption = value;
			}
		}

		public override int Width
		{
			get
			{
				return _pivotGridField.Width;
			}
			set
			{
				_pivotGridField.Width = value;
			}
		}

		public override int Index
		{
			get
			{
				return _pivotGridField.Index;
			}
			set
			{
				_pivotGridField.Index = value;
			}
		}

		public override TextStyle TextStyle
		{
			get
			{
				return this._textStyle;
			}
            set
            {
                // Each case sets both format type and string, so nothing from the previous style
                // is left over. A value not listed leaves the format as it was, but is still
                // stored below.
                switch (value)
                {
                    case TextStyle.Default:
                        _pivotGridField.ValueFormat.FormatType = FormatType.None;
                        _pivotGridField.ValueFormat.FormatString = null;
                        break;
                    case TextStyle.Text:
                        _pivotGridField.ValueFormat.FormatType = FormatType.None;
                        _pivotGridField.ValueFormat.FormatString = null;
                        break;
                    // "g" is the general date with short time, "d" the short date, and Time uses a
                    // fixed 24-hour pattern.
                    case TextStyle.DateTime:
                        _pivotGridField.ValueFormat.FormatType = FormatType.DateTime;
                        _pivotGridField.ValueFormat.FormatString = "g";
                        break;
                    case TextStyle.Date:
                        _pivotGridField.ValueFormat.FormatType = FormatType.DateTime;
                        _pivotGridField.ValueFormat.FormatString = "d";
                        break;
                    case TextStyle.Time:
                        _pivotGridField.ValueFormat.FormatType = FormatType.DateTime;
                        _pivotGridField.ValueFormat.FormatString = "HH:mm:ss";
                        break;
                    // "N2" shows two decimals with group separators, so 1234.5 becomes 1,234.50 in
                    // an English culture. Money also uses two decimals and Dbl six, both under the
                    // custom format type.
                    case TextStyle.Numeric:
                        _pivotGridField.ValueFormat.FormatType = FormatType.Numeric;
                        _pivotGridField.ValueFormat.FormatString = "N2";
                        break;
                    case TextStyle.Currency:
                        _pivotGridField.ValueFormat.FormatType = FormatType.Custom;
                        _pivotGridField.ValueFormat.FormatString = "N2";
                        break;
                }
                // Stored even when no case matched, so the getter can report a style the field's
                // format does not reflect.
                this._textStyle = value;
            }
        }

		/// <summary>
		/// Always LeftCenter; alignment is never passed to the field.
		/// </summary>
		public override TextAlignment TextAlignment
		{
			get
			{
				return TextAlignment.Left;
			}
			set
			{
			}
		}

		public override bool Visible
		{
			get
			{
				return _pivotGridField.Visible;
			}
			set
			{
				// The field is written only when the value actually changes.
				if (_pivotGridField.Visible != value)
				{
					_pivotGridField.Visible = value;
				}
			}
		}

		/// <summary>
		/// Always -1; pivot fields are placed by Area and AreaIndex instead.
		/// </summary>
		public override int VisibleIndex
		{
			get
			{
				return -1;
			}
			set
			{
			}
		}

		public override string ToolTip
		{
			get
			{
				return string.Empty;
			}
			set
			{
			}
		}

		/// <summary>
		/// This is the same string the TextStyle setter writes.
		/// </summary>
		public override string Mask
		{
			get
			{
				return _pivotGridField.ValueFormat.FormatString;
			}
			set
			{
				if (_pivotGridField.ValueFormat.FormatString != value)
				{
					_pivotGridField.ValueFormat.FormatString = value;
				}
			}
		}

		/// <summary>
		/// True maps to Custom and false to Default; any other sort mode set on the field directly
		/// reads as false.
		/// </summary>
		public override bool CustomSorting
		{
			get
			{
				return _pivotGridField.SortMode == PivotSortMode.Custom;
			}
			set
			{
				_pivotGridField.SortMode = (value ? PivotSortMode.Custom : PivotSortMode.Default);
			}
		}

		public PivotArea Area
		{
			get
			{
				// A field in any area other than these four makes the getter throw
				// NotSupportedException.
				switch (_pivotGridField.Area)
				{
				case DevExpress.XtraPivotGrid.PivotArea.FilterArea:
					return PivotArea.FilterArea;
				case DevExpress.XtraPivotGrid.PivotArea.RowArea:
					return PivotArea.RowArea;
				case DevExpress.XtraPivotGrid.PivotArea.ColumnArea:
					return PivotArea.ColumnArea;
				case DevExpress.XtraPivotGrid.PivotArea.DataArea:
					return PivotArea.DataArea;
				default:
					throw new NotSupportedException();
				}
			}
			set
			{
				// A value outside the four cases leaves the field's area unchanged.
				switch (value)
				{
				case PivotArea.FilterArea:
					_pivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.FilterArea;
					break;
				case PivotArea.RowArea:
					_pivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
					break;
				case PivotArea.ColumnArea:
					_pivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
					break;
				case PivotArea.DataArea:
					_pivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
					break;
				}
			}
		}

		/// <summary>
		/// The field's position among the fields in its current area.
		/// </summary>
		public int AreaIndex
		{
			get
			{
				return _pivotGridField.AreaIndex;
			}
			set
			{
				_pivotGridField.AreaIndex = value;
			}
		}

		/// <summary>
		/// Goes through the same cast as the constructor, so it removes the field from the grid it
		/// was added to.
		/// </summary>
		internal override void RemoveFromControl()
		{
			((DataPivotGridColumns)Columns).OwnerPivotGridControl.RealPivotGridControl.Fields.Remove(_pivotGridField);
		}

		public override int ImageIndex
		{
			get
			{
				return this._pivotGridField.ImageIndex;
			}
			set
			{
				this._pivotGridField.ImageIndex = value;
			}
		}
	}
}
