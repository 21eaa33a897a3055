/*
 * Maps the framework's grid options onto the inner DevExpress pivot grid of a
 * CustomPivotGridControl. Selection, sorting, filtering, headers, hints, grid lines and totals are
 * read and written live on the inner grid's option objects; nothing is cached here. Editing,
 * column moving, sizing, auto width and row-focus options always read false and ignore writes. The
 * indicator, find panel and find behavior options reject writes or throw. The grid-line and total
 * options catch NullReferenceException, so while the inner grid cannot be reached their getters
 * report true and their setters do nothing.
 */
using System;
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraPivotGrid;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
	internal class PivotGridControlOptions : IPivotGridOptions, IDataOptions
	{
		/// <summary>
		/// Control passed to the constructor; every live option goes through its
		/// RealPivotGridControl.
		/// </summary>
		private readonly CustomPivotGridControl _customPivotGridControl;

		/// <summary>
		/// Always false, which matches the pivot column exposing no editor.
		/// </summary>
		public bool AllowEdit
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public bool AllowMultiSelect
		{
			get
			{
                return this._customPivotGridControl.RealPivotGridControl.OptionsSelection.MultiSelect;
			}
			set
			{
				this._customPivotGridControl.RealPivotGridControl.OptionsSelection.MultiSelect = value;
			}
		}

		public bool AllowSorting
		{
			get
			{
                return this._customPivotGridControl.RealPivotGridControl.OptionsCustomization.AllowSort;
			}
			set
			{
                this._customPivotGridControl.RealPivotGridControl.OptionsCustomization.AllowSort = value;
			}
		}

		public bool AllowFiltering
		{
			get
			{
                return this._customPivotGridControl.RealPivotGridControl.OptionsCustomization.AllowFilter;
			}
			set
			{
                this._customPivotGridControl.RealPivotGridControl.OptionsCustomization.AllowFilter = value;
			}
		}

		public bool AllowColumnMoving
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public bool AllowColumnSizing
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public bool AllowRowSizing
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		/// <summary>
		/// Header visibility maps only to the grid's column header display.
		/// </summary>
		public bool ShowHeader
		{
			get
			{
                return this._customPivotGridControl.RealPivotGridControl.OptionsView.ShowColumnHeaders;
			}
			set
			{
                this._customPivotGridControl.RealPivotGridControl.OptionsView.ShowColumnHeaders = value;
			}
		}

		/// <summary>
		/// Reads false, but any write throws NotSupportedException, even a write of false.
		/// </summary>
		public bool ShowIndicator
		{
			get
			{
				return false;
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public bool ShowGridLines
		{
			get
			{
				bool shown;
				try
				{
                    // Lines count as shown only when both directions are on; for example,
                    // horizontal on and vertical off reads false.
                    shown = _customPivotGridControl.RealPivotGridControl.OptionsView.ShowHorzLines
                        && _customPivotGridControl.RealPivotGridControl.OptionsView.ShowVertLines;
				}
				catch (NullReferenceException)
				{
					// Falls back to true when the inner grid or its view options cannot be
					// reached.
					shown = true;
				}
				return shown;
			}
			set
			{
				try
				{
                    // One value drives both directions, so after a successful write the getter
                    // returns the same value.
                    this._customPivotGridControl.RealPivotGridControl.OptionsView.ShowHorzLines = value;
                    this._customPivotGridControl.RealPivotGridControl.OptionsView.ShowVertLines = value;
				}
				catch (NullReferenceException)
				{
				}
			}
		}

		public bool ShowToolTip
		{
			get
			{
				// Tooltips map only to the grid's cell hints.
				return this._customPivotGridControl.RealPivotGridControl.OptionsHint.ShowCellHints;
			}
			set
			{
                this._customPivotGridControl.RealPivotGridControl.OptionsHint.ShowCellHints = value;
			}
		}

		public bool ColumnAutoWidth
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public bool SaveOnLeaveRow
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public bool AutoMoveRowFocus
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public EditorShowingStyle EditorShowingStyle
		{
			get
			{
				return EditorShowingStyle.InEditor;
			}
			set
			{
			}
		}

		/// <summary>
		/// False tells callers not to use ShowFindPanel or FindBehavior, which always throw.
		/// </summary>
		public bool SupportsFindPanel
		{
			get
			{
				return false;
			}
		}

		public bool ShowFindPanel
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public DataFindBehavior FindBehavior
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public bool ShowRowTotals
		{
			get
			{
				bool shown;
				try
				{
                    // Same pattern as ShowGridLines: reads true if the grid cannot be reached, and
                    // a write in that state is dropped silently.
                    shown = this._customPivotGridControl.RealPivotGridControl.OptionsView.ShowRowTotals;
				}
				catch (NullReferenceException)
				{
					shown = true;
				}
				return shown;
			}
			set
			{
				try
				{
                    this._customPivotGridControl.RealPivotGridControl.OptionsView.ShowRowTotals = value;
				}
				catch (NullReferenceException)
				{
				}
			}
		}

		public bool ShowRowGrandTotals
		{
			get
			{
				bool shown;
				try
				{
                    shown = this._customPivotGridControl.RealPivotGridControl.OptionsView.ShowRowGrandTotals;
				}
				catch (NullReferenceException)
				{
					shown = true;
				}
				return shown;
			}
			set
			{
				try
				{
                    this._customPivotGridControl.RealPivotGridControl.OptionsView.ShowRowGrandTotals = value;
				}
				catch (NullReferenceException)
				{
				}
			}
		}

		public bool ShowColumnTotals
		{
			get
			{
				bool shown;
				try
				{
                    shown = this._customPivotGridControl.RealPivotGridControl.OptionsView.ShowColumnTotals;
				}
				catch (NullReferenceException)
				{
					shown = true;
				}
				return shown;
			}
			set
			{
				try
				{
                    this._customPivotGridControl.RealPivotGridControl.OptionsView.ShowColumnTotals = value;
				}
				catch (NullReferenceException)
				{
				}
			}
		}

		public bool ShowColumnGrandTotals
		{
			get
			{
				bool shown;
				try
				{
                    shown = this._customPivotGridControl.RealPivotGridControl.OptionsView.ShowColumnGrandTotals;
				}
				catch (NullReferenceException)
				{
					shown = true;
				}
				return shown;
			}
			set
			{
				try
				{
                    this._customPivotGridControl.RealPivotGridControl.OptionsView.ShowColumnGrandTotals = value;
				}
				catch (NullReferenceException)
				{
				}
			}
		}

		/// <summary>
		/// Only keeps the reference; each property applies its option to the grid when it is
		/// accessed.
		/// </summary>
		internal PivotGridControlOptions(CustomPivotGridControl customPivotGridControl)
		{
			this._customPivotGridControl = customPivotGridControl;
		}
	}
}
