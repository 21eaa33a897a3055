using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Collections;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;

namespace Zenvidex.Fenvolin.Forms
{
    partial class DataViewForm
    {
        private sealed class DataViewFilterColumn : DevExpress.XtraEditors.Filtering.FilterColumn
        {
            private readonly IDataColumn _dataColumn;
            private readonly PropertyType _propType;
            private string _resolvedCaption;
            private RepositoryItem _resolvedEditor;
            private Image _resolvedImage;
            private Type _resolvedType;

            public DataViewFilterColumn(IDataColumn dataColumn)
            {
                _dataColumn = dataColumn;
                _resolvedImage = null;
                _propType = _dataColumn.Columns.DataControl.DataSource.PropertyDefs[_dataColumn.Name].PropertyType;
            }

            public override RepositoryItem ColumnEditor
            {
                get { return _resolvedEditor ?? (_resolvedEditor = CreateRepository()); }
            }

            public override DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass ClauseClass
            {
                get
                {
                    if (_dataColumn.EditorStyle == ColumnEditorStyle.Lookup
                        || ColumnEditor is RepositoryItemImageComboBox
                        || ColumnEditor is RepositoryItemRadioGroup)
                    {
                        return DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Lookup;
                    }
                    if (ColumnEditor is RepositoryItemPictureEdit || ColumnEditor is RepositoryItemImageEdit)
                    {
                        return DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Blob;
                    }
                    if (_propType != PropertyType.Text)
                    {
                        return DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Generic;
                    }

                    return DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String;
                }
            }

            public override string ColumnCaption
            {
                get { return _resolvedCaption ?? (_resolvedCaption = ResolveCaption()); }
            }

            public override Type ColumnType
            {
                get { return _resolvedType ?? (_resolvedType = ResolveType()); }
            }

            public override string FieldName
            {
                get { return _dataColumn.Name; }
            }

            public override Image Image
            {
                get { return _resolvedImage; }
            }

            public override void Dispose()
            {
                base.Dispose();
                if (_resolvedEditor != null)
                {
                    _resolvedEditor.Dispose();
                    _resolvedEditor = null;
                }
            }

            private RepositoryItem CreateRepository()
            {
                ColumnEditorStyle editorStyle = _dataColumn.EditorStyle;
                switch (editorStyle)
                {
                    case ColumnEditorStyle.Time:
                        return new RepositoryItemTimeEdit();
                    case ColumnEditorStyle.Date:
                        return new RepositoryItemDateEdit();
                    case ColumnEditorStyle.DateEditMmyy:
                        var result = new RepositoryItemDateEdit();
                        result.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
                        result.Mask.EditMask = "MM/yyyy";
                        result.Mask.UseMaskAsDisplayFormat = true;
                        return result;
                    case ColumnEditorStyle.Numeric:
                        return new RepositoryItemCalcEdit();
                    case ColumnEditorStyle.CheckBox:
                        return new RepositoryItemCheckEdit();
                    case ColumnEditorStyle.ComboBox:
                        RepositoryItemComboBox comboBox;
                        var items = _dataColumn.Columns.DataControl.DataSource.PropertyDefs[_dataColumn.Name].Items;
                        KeyValueList keyValueItems = _dataColumn.Columns.DataControl.DataSource.PropertyDefs[_dataColumn.Name].KeyValueItems;
                        if (keyValueItems != null)
                        {
                            comboBox = new RepositoryItemImageComboBox();
                            foreach (KeyValuePair kv in keyValueItems)
                            {
                                var newItem = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(kv.Value.ToString(), kv.Key, -1);
                                comboBox.Items.Add(newItem);
                            }
                        }
                        else
                            if (items != null)
                            {
                                comboBox = new RepositoryItemComboBox();
                                foreach (var item in items)
                                {
                                    comboBox.Items.Add(item);
                                }
                            }
                            else
                            {
                                comboBox = new RepositoryItemComboBox();
                            }
                        comboBox.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
                        comboBox.AutoComplete = true;
                        comboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                        return comboBox;
                    case ColumnEditorStyle.Lookup:
                        return new RepositoryItemTextEdit();
                    case ColumnEditorStyle.Integer:
                        return new RepositoryItemSpinEdit();
                    case ColumnEditorStyle.Memo:
                        var editor = new RepositoryItemMemoExEdit();
                        editor.ShowIcon = false;
                        return editor;
                }
                return new RepositoryItemTextEdit();
            }

            private string ResolveCaption()
            {
                string result;
                var column = _dataColumn as IGridColumn;
                if (column != null)
                {
                    var sb = new StringBuilder();
                    var stack = new Stack<string>();
                    stack.Push(_dataColumn.Caption);
                    for (IGridBand band = column.Band; band != null && !string.IsNullOrEmpty(band.Caption.Trim()); band = band.ParentBand)
                        stack.Push(band.Caption);
                    while (stack.Count > 1)
                    {
                        sb.Append(stack.Pop());
                        sb.Append(@"/");
                    }
                    sb.Append(stack.Pop());
                    result = sb.ToString();
                }
                else
                {
                    result = _dataColumn.Caption;
                }
                return string.IsNullOrEmpty(result)
                           ? string.Empty
                           : result.Replace('\n', ' ').Replace('\r', ' ').Replace('\t', ' ').Replace("{", "[").Replace("}", "]");
            }

            private Type ResolveType()
            {
                return Converter.ToType(_propType);
            }

            private void SetRepositoryItem(RepositoryItem item)
            {
                _resolvedEditor = item;
            }

            #region Overrides

            public override void SetColumnEditor(RepositoryItem item)
            {
                SetRepositoryItem(item);
            }

            public override void SetColumnCaption(string caption)
            {
                _resolvedCaption = caption;
            }

            public override void SetImage(Image image)
            {
                _resolvedImage = image;
            }

            #endregion
        }
    }
}
