/*
 * Maps the application's tree and data view settings onto the DevExpress tree list held by a
 * CustomTreeListControl. Most properties read and write the grid's option objects directly, so the
 * grid holds their state. Sorting, column moving and column sizing are kept in fields instead and
 * pushed to each column, and several application enums are translated to and from DevExpress enums
 * in switch statements. Changing the find behavior follows a fixed sequence that clears and then
 * restores the search text around the switch.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Drawing;
using DevExpress.XtraTreeList.ViewInfo;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	internal class TreeListOptions : ITreeOptions, IDataOptions
	{
		/// <summary>
		/// The wrapper whose TreeListCtrl every property reads and writes; it is set once in the
		/// constructor.
		/// </summary>
		private readonly CustomTreeListControl _treeList;
        /// <summary>
        /// These three are stored here rather than read back from the grid, because each is spread
        /// over every column's OptionsColumn.
        /// </summary>
        private bool _allowSorting;
        private bool _allowColumnMoving;
        private bool _allowColumnSizing;

        public TreeListOptions(CustomTreeListControl treeList)
        {
            // These are starting values only, and no column is changed here, so until a setter
            // runs the fields need not match the columns.
            _allowSorting = true;
            _allowColumnMoving = true;
            _allowColumnSizing = true;

            _treeList = treeList;
        }

        public bool AllowEdit
		{
			get { return _treeList.TreeListCtrl.OptionsBehavior.Editable; }
			set { _treeList.TreeListCtrl.OptionsBehavior.Editable = value; }
		}

        public bool AllowMultiSelect
        {
            get { return _treeList.TreeListCtrl.OptionsSelection.MultiSelect; }
            set { _treeList.TreeListCtrl.OptionsSelection.MultiSelect = value; }
        }

		public bool AllowSorting
		{
            get { return _allowSorting; }
            set
            {
                // An unchanged value returns early; otherwise every column present now gets
                // AllowSort, and columns added later are not updated by this setter.
                if (_allowSorting == value)
                    return;
                foreach(TreeListColumn tc in _treeList.TreeListCtrl.Columns)
                    tc.OptionsColumn.AllowSort = value;
                _allowSorting = value;
            }
		}

        public bool AllowFiltering
        {
            get { return _treeList.TreeListCtrl.OptionsBehavior.EnableFiltering; }
            set { _treeList.TreeListCtrl.OptionsBehavior.EnableFiltering = value; }
        }

		public bool AllowColumnMoving
		{
            get { return _allowColumnMoving; }
            set
            {
                // Same pattern as AllowSorting, applied to AllowMove.
                if (_allowColumnMoving == value)
                    return;
                foreach (TreeListColumn tc in _treeList.TreeListCtrl.Columns)
                    tc.OptionsColumn.AllowMove = value;
                _allowColumnMoving = value;
            }
		}

        public bool AllowColumnSizing
        {
            get { return _allowColumnSizing; }
            set
            {
                // Unlike sorting and moving there is no early return, so assigning the same value
                // still rewrites AllowSize on every current column.
                foreach (TreeListColumn tc in _treeList.TreeListCtrl.Columns)
                    tc.OptionsColumn.AllowSize = value;
                _allowColumnSizing = value;
            }
        }

        public bool AllowRowSizing
        {
            get { return _treeList.TreeListCtrl.OptionsBehavior.ResizeNodes; }
            set { _treeList.TreeListCtrl.OptionsBehavior.ResizeNodes = value; }
        }

		public bool ShowHeader
		{
			// ShowHeader and ShowColumns both map to OptionsView.ShowColumns, so changing one
			// changes the other.
			get { return _treeList.TreeListCtrl.OptionsView.ShowColumns; }
			set { _treeList.TreeListCtrl.OptionsView.ShowColumns = value; }
		}

		public bool ShowGridLines
		{
			// Reads true only when both horizontal and vertical lines are on, while the setter
			// always switches both together.
			get { return _treeList.TreeListCtrl.OptionsView.ShowHorzLines && _treeList.TreeListCtrl.OptionsView.ShowVertLines; }
			set
			{
				_treeList.TreeListCtrl.OptionsView.ShowHorzLines = value;
                _treeList.TreeListCtrl.OptionsView.ShowVertLines = value;
			}
		}

        public bool ShowIndicator
        {
            get { return _treeList.TreeListCtrl.OptionsView.ShowIndicator; }
            set { _treeList.TreeListCtrl.OptionsView.ShowIndicator = value; }
        }

        public bool ShowToolTip
        {
            get { return _treeList.TreeListCtrl.OptionsBehavior.ShowToolTips; }
            set { _treeList.TreeListCtrl.OptionsBehavior.ShowToolTips = value; }
        }

		public bool ColumnAutoWidth
		{
            get { return _treeList.TreeListCtrl.OptionsView.AutoWidth; }
            set { _treeList.TreeListCtrl.OptionsView.AutoWidth = value; }
		}

        public bool SaveOnLeaveRow
        {
            // Always reports true, and the setter discards its value, so this option cannot be
            // turned off for a tree list.
            get { return true; }
            set { }
        }

		public EditorShowingStyle EditorShowingStyle
		{
			get
			{
                // Each ShowButtonMode maps to one style, and any other mode reads as
                // ShowWhenFocused, the same result as ShowOnlyInEditor.
                switch (_treeList.TreeListCtrl.ShowButtonMode)
				{
                    case ShowButtonModeEnum.ShowAlways:
                        return EditorShowingStyle.Always;
                    case ShowButtonModeEnum.ShowForFocusedRow:
                        return EditorShowingStyle.FocusedRow;
                    case ShowButtonModeEnum.ShowForFocusedCell:
                        return EditorShowingStyle.FocusedCell;
                    case ShowButtonModeEnum.ShowOnlyInEditor:
                        return EditorShowingStyle.InEditor;
					default:
						return EditorShowingStyle.InEditor;
				}
			}
			set
			{
				// A style with no case here leaves ShowButtonMode as it was.
				switch(value)
				{
					case EditorShowingStyle.Always:
                        _treeList.TreeListCtrl.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
						break;
					case EditorShowingStyle.FocusedRow:
                        _treeList.TreeListCtrl.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedRow;
						break;
                    case EditorShowingStyle.FocusedCell:
                        _treeList.TreeListCtrl.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedCell;
                        break;
					case EditorShowingStyle.InEditor:
                        _treeList.TreeListCtrl.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
						break;
				}
			}
		}

        public bool RowAutoHeight
        {
            get { return _treeList.TreeListCtrl.OptionsBehavior.AutoNodeHeight; }
            set
            {
                // Returns before the static call when the value is unchanged, so SetRowAutoHeight
                // runs only on a real change, with the value just stored.
                if (_treeList.TreeListCtrl.OptionsBehavior.AutoNodeHeight == value)
                    return;
                _treeList.TreeListCtrl.OptionsBehavior.AutoNodeHeight = value;
                CustomTreeListControl.SetRowAutoHeight(_treeList.TreeListCtrl.OptionsBehavior.AutoNodeHeight);
            }
        }

		public bool SupportsFindPanel
		{
			get { return true; }
		}

		public bool ShowFindPanel
		{
			get { return _treeList.TreeListCtrl.FindPanelVisible; }
			set
			{
				if(value)
					_treeList.TreeListCtrl.ShowFindPanel();
				else
					_treeList.TreeListCtrl.HideFindPanel();
			}
		}

		public DataFindBehavior FindBehavior
		{
			get { return _treeList.TreeListCtrl.OptionsFind.Behavior.ToDataFindBehavior(); }
			set
			{
				// The application value is converted once and compared with the grid's current
				// behavior; if they are equal, the setter returns without touching the search.
				var behvaior = value.ToFindPanelBehavior();
				if(_treeList.TreeListCtrl.OptionsFind.Behavior == behvaior)
					return;

				// The typed search text is saved first because the steps below clear it before the
				// behavior changes.
				var filterText = _treeList.TreeListCtrl.FindFilterText;
				if(_treeList.TreeListCtrl.FindPanelVisible)
				{
					// Remembered before the panel is hidden so that focus can be given back to the
					// same control afterwards.
					var controlWithFocus = MainForm.GetFocusedControl();

					// Painting is locked so that the hide, clear, switch and reshow sequence is
					// not drawn step by step.
					using(ControlPaintingLock.Lock(_treeList.TreeListCtrl))
					{
						_treeList.TreeListCtrl.HideFindPanel();
						_treeList.TreeListCtrl.FindFilterText = string.Empty;
						// Clearing the text and the expand-finding info before switching means no
						// search made under the old behavior remains, and restoring the text
						// afterwards applies it under the new behavior.
						_treeList.ClearExpandFindingInfo();

						_treeList.TreeListCtrl.OptionsFind.Behavior = behvaior;

						_treeList.TreeListCtrl.FindFilterText = filterText;
						_treeList.TreeListCtrl.ShowFindPanel();
					}

					// Focus is returned only when a control was found and its CanFocus is true.
					if(controlWithFocus != null && controlWithFocus.CanFocus)
						controlWithFocus.Focus();
				}
				else
				{
					// With the panel hidden, the same clear, switch and restore order runs without
					// the painting lock or focus handling.
					_treeList.TreeListCtrl.FindFilterText = string.Empty;
					_treeList.ClearExpandFindingInfo();

					_treeList.TreeListCtrl.OptionsFind.Behavior = behvaior;

					_treeList.TreeListCtrl.FindFilterText = filterText;
				}
			}
		}

		public bool AutoMoveRowFocus
		{
			get { return _treeList.TreeListCtrl.OptionsNavigation.AutoMoveRowFocus; }
			set { _treeList.TreeListCtrl.OptionsNavigation.AutoMoveRowFocus = value; }
		}

        public bool ShowRoot
        {
            get { return _treeList.TreeListCtrl.OptionsView.ShowRoot; }
            set { _treeList.TreeListCtrl.OptionsView.ShowRoot = value; }
        }

        public TreeLineStyle TreeLineStyle
        {
            get
            {
                // Each DevExpress LineStyle maps to one TreeLineStyle, so for example Percent50
                // reads as Dotted; any style not listed reads as Default.
                switch(_treeList.TreeListCtrl.TreeLineStyle)
                {
                    case DevExpress.XtraTreeList.LineStyle.Dark:
                        return TreeLineStyle.Dark;
                    case DevExpress.XtraTreeList.LineStyle.Light:
                        return TreeLineStyle.Light;
                    case DevExpress.XtraTreeList.LineStyle.Large:
                        return TreeLineStyle.Large;
                    case DevExpress.XtraTreeList.LineStyle.Percent50:
                        return TreeLineStyle.Percent50;
                    case DevExpress.XtraTreeList.LineStyle.None:
                        return TreeLineStyle.None;
                    case DevExpress.XtraTreeList.LineStyle.Wide:
                        return TreeLineStyle.Solid;
                    default:
                        return TreeLineStyle.None;
                }
            }
            set
            {
                // Default has no case, so assigning it leaves the grid's line style unchanged, and
                // reading back then gives whatever style was set before.
                switch(value)
                {
                    case TreeLineStyle.Dark:
                        _treeList.TreeListCtrl.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Dark;
                        break;
                    case TreeLineStyle.Light:
                        _treeList.TreeListCtrl.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Light;
                        break;
                    case TreeLineStyle.Large:
                        _treeList.TreeListCtrl.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Large;
                        break;
                    case TreeLineStyle.Percent50:
                        _treeList.TreeListCtrl.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
                        break;
                    case TreeLineStyle.None:
                        _treeList.TreeListCtrl.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
                        break;
                    case TreeLineStyle.Solid:
                        _treeList.TreeListCtrl.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Wide;
                        break;
                }
            }
        }

        public bool ShowColumns
        {
            get { return _treeList.TreeListCtrl.OptionsView.ShowColumns; }
            set { _treeList.TreeListCtrl.OptionsView.ShowColumns = value; }
        }

        public bool DragNode
        {
            // Any mode other than None reads as true, and setting true always chooses Multiple, so
            // a grid in another non-None mode reads true and becomes Multiple if true is written
            // back.
            get { return _treeList.TreeListCtrl.OptionsDragAndDrop.DragNodesMode != DevExpress.XtraTreeList.DragNodesMode.None; }
            set { _treeList.TreeListCtrl.OptionsDragAndDrop.DragNodesMode = value ? DevExpress.XtraTreeList.DragNodesMode.Multiple : DevExpress.XtraTreeList.DragNodesMode.None; }
        }
	}
}
