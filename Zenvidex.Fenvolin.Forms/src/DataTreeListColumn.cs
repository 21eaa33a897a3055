/*
 * Shows one business-object property as a column of a DevExpress tree list and keeps the column's
 * look and behaviour in step with the property definition. The constructor adds a real
 * TreeListColumn to the owning CustomTreeListControl and derives its caption, editor, display
 * format, width and permissions from the PropertyDef. The column's properties read and write
 * through to that TreeListColumn. Key handlers on the column editors post the edited value and
 * save the current record through the parent DataViewForm when Enter is pressed.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid;

namespace Zenvidex.Fenvolin.Forms
{
    class DataTreeListColumn : BaseDataColumn, ITreeColumn
    {
        #region 字段

        /// <summary>
        /// The last style passed to SetTextStyle; it is kept here because the tree column only
        /// holds the resulting format type and string.
        /// </summary>
        private TextStyle _textStyle;
        private readonly TreeListColumn _treeListColumn;

        #endregion

        #region 构造方法

        internal DataTreeListColumn(BaseDataColumns owner, PropertyDef propDef)
            : base(owner, propDef)
        {
            _textStyle = TextStyle.Default;
            // Columns.Add creates the column inside the tree control, so this wrapper and the
            // control's column list always refer to the same object.
            _treeListColumn = TreeListCtrl.Columns.Add();
            _treeListColumn.Caption = propDef.Caption;
            _treeListColumn.Name = propDef.Name;
            _treeListColumn.FieldName = propDef.Name;
            // The editor has to exist before the mask copy and the two event subscriptions below,
            // because they all read ColumnEdit.
            CreateColumnEdit(propDef.PropertyType);
            // The text style is applied before the mask, so a mask set on the definition replaces
            // the style's format string but keeps its format type. For example, a Decimal property
            // with a mask gets FormatType Numeric from the Number style, and then the mask as its
            // format string.
            SetTextStyle(GetTextStyle(propDef.PropertyType));
            if (!string.IsNullOrEmpty(propDef.Mask))
            {
                _treeListColumn.Format.FormatString = propDef.Mask;
                // The editor's edit format is given the same string, so a value is masked the same
                // way while it is edited as when it is shown.
                RealColumn.ColumnEdit.EditFormat.FormatString = RealColumn.Format.FormatString;
            }
            _treeListColumn.Width = GetDefaultWidth(propDef.PropertyType);
            _treeListColumn.Visible = true;
            // The column count already includes the new column here, so the column is placed after
            // every column added before it.
            _treeListColumn.VisibleIndex = _treeListColumn.TreeList.Columns.Count;
            _treeListColumn.OptionsColumn.ReadOnly = propDef.PropAccess == PropertyAccess.None;
            // Sorting, moving and sizing permissions come from the owning control's options at
            // creation time. Later changes to those options do not reach columns that already
            // exist.
            _treeListColumn.OptionsColumn.AllowSort = Columns.Owner.Options.AllowSorting;
            _treeListColumn.OptionsColumn.AllowMove = Columns.Owner.Options.AllowColumnMoving;
            _treeListColumn.OptionsColumn.AllowSize = Columns.Owner.Options.AllowColumnSizing;
            _treeListColumn.ColumnEdit.EditValueChanging += new ChangingEventHandler(ColumnEdit_EditValueChanging);
            _treeListColumn.ColumnEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(ColumnEdit_KeyDown);
            _treeListColumn.OptionsFilter.AllowFilter = true;
            _treeListColumn.OptionsFilter.AllowAutoFilter = true;
        }

        #endregion

        #region 方法

        /// <summary>
        /// Handles Enter in the editor built by the constructor. PostEditor has to run first so the
        /// typed value reaches the record before SaveItem stores it. The save passes false as its
        /// second argument. Marking the key handled stops the tree list from also acting on Enter.
        /// </summary>
        private void ColumnEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != System.Windows.Forms.Keys.Return)
                return;
            TreeListCtrl.PostEditor();
            TreeListCtrl.HideEditor();
            ((DataViewForm)Columns.Owner.ParentForm).SaveItem(Columns.DataControl.CurrentItem, false);
            Columns.Owner.CheckLastColumnFocused();
            e.Handled = true;
        }

        /// <summary>
        /// Any change of value in the editor clears the error marks on the tree list's columns.
        /// </summary>
        private void ColumnEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            TreeListCtrl.ClearColumnErrors();
        }

        #endregion

        #region 属性

        /// <summary>
        /// The cast requires the owner of the columns collection to be a CustomTreeListControl; any
        /// other owner throws InvalidCastException.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList TreeListCtrl
        {
            get 
            {
                return ((CustomTreeListControl)Columns.Owner).TreeListCtrl;
            }
        }

        #endregion    

        #region IDataColumnSpcific - 成员

        internal override void RemoveFromControl()
        {
            ((CustomTreeListControl)Columns.Owner).TreeListCtrl.Columns.Remove(RealColumn);
        }

        #endregion

        #region IDataColumnSpcific - 富性

        protected internal TreeListColumn RealColumn
        {
            get { return _treeListColumn; }
        }

        #endregion

        #region 数据列特有 - 属性

        protected override RepositoryItem ColumnEdit
        {
            get { return RealColumn.ColumnEdit; }
            set { RealColumn.ColumnEdit = value; }
        }

        #endregion

        #region 分析类型

        /// <summary>
        /// Maps the property type to its default text style. Every numeric type maps to Number,
        /// Time maps to LongDateTime, and Boolean and unlisted types map to Normal.
        /// </summary>
        private static TextStyle GetTextStyle(PropertyType propType)
        {
            switch (propType)
            {
                case PropertyType.Boolean:
                    return TextStyle.Default;
                case PropertyType.DateTime:
                    return TextStyle.DateTime;
                case PropertyType.Date:
                    return TextStyle.Date;
                case PropertyType.Time:
                    return TextStyle.Time;
                case PropertyType.Decimal:
                case PropertyType.Integer:
                case PropertyType.Float:
                case PropertyType.Currency:
                    return TextStyle.Numeric;
                default:
                    return TextStyle.Default;
            }
        }

        #endregion

        #region 通用方法

        /// <summary>
        /// Default column width in pixels for each property type. For example, an Integer gets 60,
        /// a DateTime 100, a StringMemo 120, and a String falls to the default of 80.
        /// </summary>
        private static int GetDefaultWidth(PropertyType propType)
        {
            switch (propType)
            {
                case PropertyType.Decimal:
                case PropertyType.Integer:
                case PropertyType.Float:
                case PropertyType.Boolean:
                case PropertyType.Currency:
                case PropertyType.Date:
                case PropertyType.Time:
                    return 60;
                case PropertyType.DateTime:
                    return 100;
                default:
                    return 80;
            }
        }
  
        #endregion

        #region ITreeColumn - 属性

        /// <summary>
        /// Returns FieldName, which the constructor set to the property name, so the name follows
        /// the bound field.
        /// </summary>
        public override string Name
        {
            get { return RealColumn.FieldName; }
        }

        public override string Caption
        {
            get { return RealColumn.Caption; }
            set { RealColumn.Caption = value; }
        }

        public override int Width
        {
            get { return RealColumn.Width; }
            set { RealColumn.Width = value; }
        }

        /// <summary>
        /// Uses the absolute index among all columns, hidden ones included, while VisibleIndex is
        /// the position among the shown columns.
        /// </summary>
        public override int Index
        {
            get { return RealColumn.AbsoluteIndex; }
            set { RealColumn.AbsoluteIndex = value; }
        }

        public override TextStyle TextStyle
        {
            get { return _textStyle; }
            set
            {
                SetTextStyle(value);
            }
        }

        /// <summary>
        /// Sets the column's format type and format string for the style. Plain text, memo, short
        /// text and picture styles clear the format. The date and number styles, and the custom
        /// IDCard and Html styles, take their format strings from StringExtensions. A style the
        /// switch does not list leaves the format as it was, but it is still stored as the current
        /// style.
        /// </summary>
        private void SetTextStyle(TextStyle textStyle)
        {
            switch (textStyle)
            {
                case TextStyle.Default:
                    RealColumn.Format.FormatType = FormatType.None;
                    RealColumn.Format.FormatString = null;
                    break;
                case TextStyle.Text:
                    RealColumn.Format.FormatType = FormatType.None;
                    RealColumn.Format.FormatString = null;
                    break;
                case TextStyle.Date:
                    RealColumn.Format.FormatType = FormatType.DateTime;
                    RealColumn.Format.FormatString = StringExtensions.FDU_3002_3E64();
                    break;
                case TextStyle.DateTime:
                    RealColumn.Format.FormatType = FormatType.DateTime;
                    RealColumn.Format.FormatString = StringExtensions.FDU_3002_6E3F();
                    break;
                case TextStyle.Time:
                    RealColumn.Format.FormatType = FormatType.DateTime;
                    RealColumn.Format.FormatString = StringExtensions.FDU_3002_D9F2();
                    break;
                case TextStyle.Numeric:
                    RealColumn.Format.FormatType = FormatType.Numeric;
                    RealColumn.Format.FormatString = StringExtensions.FDU_3002_7E40();
                    break;
                case TextStyle.Custom:
                    RealColumn.Format.FormatType = FormatType.Custom;
                    RealColumn.Format.FormatString = StringExtensions.FDU_3002_E7F7();
                    break;

            }
            _textStyle = textStyle;
        }

        /// <summary>
        /// Alignment always reads as Left, and the setter does not change the column.
        /// </summary>
        public override TextAlignment TextAlignment
        {
            get { return TextAlignment.Left; }
            set { }
        }

        public override bool Visible
        {
            get { return RealColumn.Visible; }
            set
            {
                // The value is written only when it differs, so setting the current value does not
                // touch the tree column.
                if (RealColumn.Visible != value)
                    RealColumn.Visible = value;
            }
        }

        public override int VisibleIndex
        {
            get { return RealColumn.VisibleIndex; }
            set
            {
                if (RealColumn.VisibleIndex != value)
                    RealColumn.VisibleIndex = value;
            }
        }

        public override string ToolTip
        {
            get { return string.Empty; }
            set { }
        }

        public override bool ReadOnly
        {
            get { return RealColumn.OptionsColumn.ReadOnly; }
            set
            {
                if (RealColumn.OptionsColumn.ReadOnly != value)
                    RealColumn.OptionsColumn.ReadOnly = value;
            }
        }

        /// <summary>
        /// The mask is the column's display format string. Changing it also updates the editor's
        /// edit format, as the constructor does.
        /// </summary>
        public override string Mask
        {
            get { return RealColumn.Format.FormatString; }
            set
            {
                if (RealColumn.Format.FormatString != value)
                {
                    RealColumn.Format.FormatString = value;
                    RealColumn.ColumnEdit.EditFormat.FormatString = RealColumn.Format.FormatString;
                }
            }
        }

        /// <summary>
        /// True means the tree list calls its custom sort logic for this column. False returns the
        /// column to default sorting.
        /// </summary>
        public override bool CustomSorting
        {
            get { return RealColumn.SortMode == ColumnSortMode.Custom; }
            set { RealColumn.SortMode = value ? ColumnSortMode.Custom : ColumnSortMode.Default; }
        }

        /// <summary>
        /// Only a PopupCustom editor is a DataControlPopupContainerEdit that holds a lookup form
        /// type. For any other editor style the getter returns null and the setter does nothing.
        /// </summary>
        public override string LookupFormType
        {
            get
            {
                if (EditorStyle == ColumnEditorStyle.Lookup)
                    return ((DataControlPopupContainerEdit)RealColumn.ColumnEdit).DefaultLookupFormType;
                else
                    return null;
            }
            set
            {
                if (EditorStyle == ColumnEditorStyle.Lookup)
                    ((DataControlPopupContainerEdit)RealColumn.ColumnEdit).DefaultLookupFormType = value;
            }
        }

        public System.Windows.Forms.SortOrder SortOrder
        {
            get { return RealColumn.SortOrder.ToSortOrder(); }
            set { RealColumn.SortOrder = value.ToCustomSortOrder(); }
        }

        public int SortIndex
        {
            get { return RealColumn.SortIndex; }
            set { RealColumn.SortIndex = value; }
        }
        #endregion

        /// <summary>
        /// Every editor the base builds for a style gets the Enter-to-save handler, so an editor
        /// that replaces the column's editor later still saves on Enter.
        /// </summary>
        internal override RepositoryItem GetColumnEditor(ColumnEditorStyle style)
        {
            RepositoryItem repItem = base.GetColumnEditor(style);
            repItem.KeyDown += new System.Windows.Forms.KeyEventHandler(Editor_KeyDown);
            return repItem;
        }

        /// <summary>
        /// Does the same as ColumnEdit_KeyDown for editors built through GetColumnEditor: it posts
        /// and hides the editor, saves the current item, then checks the last focused column.
        /// </summary>
        private void Editor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != System.Windows.Forms.Keys.Return)
                return;
            TreeListCtrl.PostEditor();
            TreeListCtrl.HideEditor();
            ((DataViewForm)Columns.Owner.ParentForm).SaveItem(Columns.DataControl.CurrentItem, false);
            Columns.Owner.CheckLastColumnFocused();
            e.Handled = true;
        }

        public override int ImageIndex
        {
            get { return RealColumn.ImageIndex; }
            set { RealColumn.ImageIndex = value; }
        }
    }
}
