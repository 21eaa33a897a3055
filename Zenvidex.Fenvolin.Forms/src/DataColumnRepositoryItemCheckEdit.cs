/*
 * Check box editor bound to one data column. It turns the base EditValueChanged into the
 * column-level ValueChanged event, with the column as the sender.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    internal class DataColumnRepositoryItemCheckEdit : RepositoryItemCheckEdit, Zenvidex.Fenvolin.Base.IDataColumnEditor
    {
        private readonly BaseDataColumn _column;
        private EventHandler _valueChanged;
        internal DataColumnRepositoryItemCheckEdit(BaseDataColumn column)
        {
            _column = column;
        }

        public BaseDataColumn Column
        {
            get
            {
                return _column;
            }
        }

        event EventHandler Zenvidex.Fenvolin.Base.IDataColumnEditor.ValueChanged
        {
            add
            {
                // Only the first subscriber hooks EditValueChanged, and remove unhooks it when the
                // delegate list is empty again. The hook is therefore in place exactly while
                // someone listens.
                if (_valueChanged == null)
                {
                    EditValueChanged += DataColumnRepositoryItemComboBox_EditValueChanged;
                }
                _valueChanged -= value;  //先删除再添加，这样可以保证只加入一个值
                _valueChanged += value;
            }
            remove
            {
                _valueChanged -= value;
                if (_valueChanged == null)
                {
                    EditValueChanged -= DataColumnRepositoryItemComboBox_EditValueChanged;
                }
            }
        }

        /// <summary>
        /// Runs on each committed check change and does nothing when no subscriber is left.
        /// Subscribers receive Column, not this editor.
        /// </summary>
        private void DataColumnRepositoryItemComboBox_EditValueChanged(object sender, EventArgs e)
        {
            if (_valueChanged != null)
            {
                _valueChanged(Column, new EventArgs());
            }
        }
    }
}
