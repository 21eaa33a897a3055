/*
 * Maps each grid cell, keyed by row and column name, to an editor item and hands out one shared
 * editor instance per editor style. CreateColumnRepositoryItem is the only method that fills the
 * map. It returns a cell's stored editor if there is one. Otherwise it builds the style's editor
 * on first need from the requesting column and records it for the cell. GetEditor and Contains
 * only read the map, and ResetCach empties it while keeping the shared editors.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Forms
{
    internal class DataControlEditorsCache
    {
        /// <summary>
        /// Dictionary key for one cell; the dictionary's default comparer for this struct calls the
        /// overridden Equals and GetHashCode, not the operators.
        /// </summary>
        private struct CellName
        {
            private readonly string _columnName;
            private readonly BizObject _row;

            internal CellName(BizObject row, string columnName)
            {
                _row = row;
                _columnName = columnName;
            }
            /// <summary>
            /// Matches only another CellName with the same column name and a row that compares
            /// equal under the BizObject == operator; null or any other type gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null || GetType() != obj.GetType())
                {
                    return false;
                }
                CellName cellName = (CellName)obj;
                return cellName._columnName == _columnName && cellName._row == _row;
            }

            /// <summary>
            /// XORs the column name's hash with the row's Index, so a name hash of 8 and Index 3
            /// give 11; a null column name or null row throws NullReferenceException here, so both
            /// must be set for every key added or looked up.
            /// </summary>
            public override int GetHashCode()
            {
                return _columnName.GetHashCode() ^ _row.Index;
            }

            /// <summary>
            /// Compares rows by their Index, not by the row objects as Equals does.
            /// </summary>
            public static bool operator ==(CellName x, CellName y)
            {
                return x._row.Index == y._row.Index && x._columnName == y._columnName;
            }

            public static bool operator !=(CellName x, CellName y)
            {
                return !(x == y);
            }
        }

        /// <summary>
        /// Each editor field below holds one instance shared by every cell with that style. It is
        /// created once, from whichever column first asks for that style, and stays set across
        /// ResetCach.
        /// </summary>
        private DataColumnRepositoryItemCheckEdit _checkBoxEdit;

        private DataColumnRepositoryItemComboBox _comboBoxEditor;

        private DataColumnRepositoryItemDateEdit _dateEdit;

        private DataColumnRepositoryItemDateEdit _dateTimeEdit;

        private RepositoryItemPictureEdit _imageEdit;

        /// <summary>
        /// Holds the editor for the Numeric style, while _numericEdit holds the one for Currency.
        /// </summary>
        private DataColumnRepositoryItemCalcEdit _integerEdit;

        private DataColumnRepositoryItemCalcEdit _numericEdit;

        private DataControlPopupContainerEdit _popupContainerEditor;

        /// <summary>
        /// Many keys can point to the same shared editor instance.
        /// </summary>
        private Dictionary<CellName, RepositoryItem> _repositoryItemList;

        private DataColumnRepositoryItemShortcutEdit _shortCutEdit;

        private DataColumnRepositoryItemTextEdit _textEdit;

        private DataColumnRepositoryItemTimeEdit _timeEdit;

        internal DataControlEditorsCache()
        {
            ResetCach();
        }

        /// <summary>
        /// Only swaps in a new empty map, so cells requested again afterwards get the same editor
        /// instances as before.
        /// </summary>
        internal void ResetCach()
        {
            _repositoryItemList = new Dictionary<CellName, RepositoryItem>();
        }

        /// <summary>
        /// The style argument is read only when the cell has no entry yet, so a stored cell keeps
        /// its first editor even if a later call passes another style. Each cast throws
        /// InvalidCastException if the column returns an editor of a different type.
        /// </summary>
        internal RepositoryItem CreateColumnRepositoryItem(ColumnEditorStyle style, BaseDataColumn column, BizObject row)
        {
            CellName item = new CellName(row, column.Name);
            if (_repositoryItemList.ContainsKey(item))
            {
                return _repositoryItemList[item];
            }
            RepositoryItem repositoryItem;
            switch (style)
            {
                case ColumnEditorStyle.Text:
                    if (_textEdit == null)
                    {
                        _textEdit = (DataColumnRepositoryItemTextEdit)column.GetColumnEditor(ColumnEditorStyle.Text);
                    }
                    repositoryItem = _textEdit;
                    break;
                case ColumnEditorStyle.Integer:
                    if (_integerEdit == null)
                    {
                        _integerEdit = (DataColumnRepositoryItemCalcEdit)column.GetColumnEditor(ColumnEditorStyle.Integer);
                    }
                    repositoryItem = _integerEdit;
                    break;
                case ColumnEditorStyle.Time:
                    if (_timeEdit == null)
                    {
                        _timeEdit = (DataColumnRepositoryItemTimeEdit)column.GetColumnEditor(ColumnEditorStyle.Time);
                    }
                    repositoryItem = _timeEdit;
                    break;
                case ColumnEditorStyle.Date:
                    if (_dateEdit == null)
                    {
                        _dateEdit = (DataColumnRepositoryItemDateEdit)column.GetColumnEditor(ColumnEditorStyle.Date);
                    }
                    repositoryItem = _dateEdit;
                    break;
                case ColumnEditorStyle.DateTime:
                    if (_dateTimeEdit == null)
                    {
                        _dateTimeEdit = (DataColumnRepositoryItemDateEdit)column.GetColumnEditor(ColumnEditorStyle.DateTime);
                    }
                    repositoryItem = _dateTimeEdit;
                    break;
                case ColumnEditorStyle.Numeric:
                    if (_numericEdit == null)
                    {
                        _numericEdit = (DataColumnRepositoryItemCalcEdit)column.GetColumnEditor(ColumnEditorStyle.Numeric);
                    }
                    repositoryItem = _numericEdit;
                    break;
                case ColumnEditorStyle.CheckBox:
                    if (_checkBoxEdit == null)
                    {
                        _checkBoxEdit = (DataColumnRepositoryItemCheckEdit)column.GetColumnEditor(ColumnEditorStyle.CheckBox);
                    }
                    repositoryItem = _checkBoxEdit;
                    break;
                case ColumnEditorStyle.ComboBox:
                    if (_comboBoxEditor == null)
                    {
                        _comboBoxEditor = (DataColumnRepositoryItemComboBox)column.GetColumnEditor(ColumnEditorStyle.ComboBox);
                    }
                    repositoryItem = _comboBoxEditor;
                    break;
                case ColumnEditorStyle.Lookup:
                    if (_popupContainerEditor == null)
                    {
                        _popupContainerEditor = (DataControlPopupContainerEdit)column.GetColumnEditor(ColumnEditorStyle.Lookup);
                    }
                    repositoryItem = _popupContainerEditor;
                    break;
                case ColumnEditorStyle.Image:
                    if (_imageEdit == null)
                    {
                        _imageEdit = (RepositoryItemPictureEdit)column.GetColumnEditor(ColumnEditorStyle.Image);
                    }
                    repositoryItem = _imageEdit;
                    break;
                case ColumnEditorStyle.Shortcut:
                    if (_shortCutEdit == null)
                    {
                        _shortCutEdit = (DataColumnRepositoryItemShortcutEdit)column.GetColumnEditor(ColumnEditorStyle.Shortcut);
                    }
                    repositoryItem = _shortCutEdit;
                    break;
                // Any style not listed above falls back to the shared Text editor, so such cells
                // and Text cells receive the same instance.
                default:
                    if (_textEdit == null)
                    {
                        _textEdit = (DataColumnRepositoryItemTextEdit)column.GetColumnEditor(ColumnEditorStyle.Text);
                    }
                    repositoryItem = _textEdit;
                    break;
            }
            // Add cannot meet a duplicate key here, because the ContainsKey check above has
            // already returned for an existing cell.
            _repositoryItemList.Add(item, repositoryItem);
            return repositoryItem;
        }

        /// <summary>
        /// Returns null when the cell has no entry instead of creating one; callers that need an
        /// editor must go through CreateColumnRepositoryItem.
        /// </summary>
        internal RepositoryItem GetEditor(BaseDataColumn column, BizObject row)
        {
            CellName key = new CellName(row, column.Name);
            if (_repositoryItemList != null && _repositoryItemList.ContainsKey(key))
            {
                return _repositoryItemList[key];
            }
            return null;
        }

        /// <summary>
        /// True only if CreateColumnRepositoryItem has recorded this cell since the last ResetCach.
        /// </summary>
        internal bool Contains(BaseDataColumn column, BizObject row)
        {
            CellName key = new CellName(row, column.Name);
            if (_repositoryItemList != null)
            {
                return _repositoryItemList.ContainsKey(key);
            }
            return false;
        }
    }
}
