/*
 * Adapts a viewer tree-list column to the IDataColumn contract used by BaseDataColumns, so the
 * owning collection can size, order, show and hide it like other data columns. The constructor
 * builds a ViewerTreeListColumn on the tree list of the owner's CustomTreeListControl. Most other
 * members forward to that column or return fixed values for a read-only text column.
 * RemoveFromControl and Reset pass through to the inner column's IViewerColumn members.
 */
namespace Zenvidex.Fenvolin.Forms
{
	using System;
	using Zenvidex.Fenvolin.Base;
	using Zenvidex.Fenvolin.Tools;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Columns;

	internal class ViewerDataTreeListColumn: IDataColumn, IObjectListItem, IInternalColumnOperation
	{

		#region Fields

		private readonly IExtensibleApplication _app;
        private readonly string _name;
		private readonly IViewerSource _source;
		private readonly TreeListColumn _treeColumn;
        private readonly BaseDataColumns _owner;

		#endregion // Fields

        #region Constructors

        internal ViewerDataTreeListColumn(BaseDataColumns owner, IExtensibleApplication app, string name, IViewerSource source, string fieldName)
        {
            _app = app;
            _name = name;
            _source = source;
            // Must be set before the tree column is built, since CustomTreeListControl reads
            // _owner.
            _owner = owner;
            _treeColumn = new ViewerTreeListColumn(_app, CustomTreeListControl, source, fieldName) { Width = 150, Caption = name };
            // The name argument stays only as the caption: with name "Preview" and fieldName
            // "Viewer1", the header shows Preview but Name, ToString, HashCode and ToolTip all
            // return Viewer1.
            _name = _treeColumn.FieldName;
        }

        #endregion // Constructors

        public override string ToString()
		{
			return _name;
		}

        /// <summary>
        /// FreeHandlers runs while the column still belongs to the tree list, which the grid
        /// variant relies on because it unsubscribes through its View.
        /// </summary>
        public void RemoveFromControl()
        {
            (_treeColumn as IViewerColumn).FreeHandlers();
            CustomTreeListControl.Columns.Remove(_treeColumn);
        }


        #region IObjectListItem Members

        string IObjectListItem.HashCode
        {
            get { return _name; }
        }

        /// <summary>
        /// The owner's Owner must be a CustomTreeListControl; the tree list is looked up again on
        /// each access rather than stored.
        /// </summary>
        private TreeList CustomTreeListControl
        {
            get
            {
                return (_owner.Owner as CustomTreeListControl).TreeListCtrl;
            }
        }

        #endregion

        #region IDataColumn Members

        string IDataColumn.Name
        {
            get { return _name; }
        }

        /// <summary>
        /// The caption is fixed at construction from the name argument, and assignments are
        /// ignored.
        /// </summary>
        string IDataColumn.Caption
        {
            get
            {
                return _treeColumn.Caption;
            }
            set
            {
            }
        }

        int IDataColumn.Width
        {
            get
            {
                return _treeColumn.Width;
            }
            set
            {
                _treeColumn.Width = value;
            }
        }

        /// <summary>
        /// Maps to AbsoluteIndex, the column's position in the tree list's Columns collection
        /// regardless of visibility; VisibleIndex covers display order.
        /// </summary>
        int IDataColumn.Index
        {
            get
            {
                return _treeColumn.AbsoluteIndex;
            }
            set
            {
                _treeColumn.AbsoluteIndex = value;
            }
        }

        /// <summary>
        /// This and the fixed members below report a plain, left-aligned, unmasked text column with
        /// no image or editor, and they discard assignments.
        /// </summary>
        TextStyle IDataColumn.TextStyle
        {
            get
            {
                return TextStyle.Default;
            }
            set
            {
            }
        }

        ColumnEditorStyle IDataColumn.EditorStyle
        {
            get
            {
                return ColumnEditorStyle.Text;
            }
            set
            {
            }
        }

        TextAlignment IDataColumn.TextAlignment
        {
            get
            {
                return TextAlignment.Left;
            }
            set
            {
            }
        }

        bool IDataColumn.Visible
        {
            get
            {
                return _treeColumn.Visible; ;
            }
            set
            {
                _treeColumn.Visible = value;
            }
        }

        int IDataColumn.VisibleIndex
        {
            get
            {
                return _treeColumn.VisibleIndex;
            }
            set
            {
                _treeColumn.VisibleIndex = value;
            }
        }

        string IDataColumn.ToolTip
        {
            get
            {
                return _name;
            }
            set
            {
            }
        }

        bool IDataColumn.ReadOnly { get { return true; } set { } }

        string IDataColumn.Mask
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        IDataColumnEditor IDataColumn.ColumnEditor
        {
            get
            {
                return null;
            }
        }

        int IDataColumn.ImageIndex
        {
            get
            {
                return -1;
            }
            set
            {
            }
        }

        IDataColumns IDataColumn.Columns
        {
            get
            {
                return _owner;
            }
        }

        #endregion

        #region Methods

        internal void Reset()
        {
            (_treeColumn as IViewerColumn).Reset();
        }

        #endregion

        #region IInternalColumnOperation Members

        /// <summary>
        /// True exactly when SortMode is Custom; setting false restores Default rather than any
        /// earlier mode.
        /// </summary>
        public bool CustomSorting
        {
            get
            {
                return _treeColumn.SortMode == DevExpress.XtraGrid.ColumnSortMode.Custom;
            }
            set
            {
                _treeColumn.SortMode = value ? DevExpress.XtraGrid.ColumnSortMode.Custom : DevExpress.XtraGrid.ColumnSortMode.Default;
            }
        }

        #endregion
    }
}
