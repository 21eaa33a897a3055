/*
 * Date editor tied to one data column. It reports each committed date change to ValueChanged
 * subscribers, with the column as the sender.
 */
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.Base;
using System;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    internal class DataColumnRepositoryItemDateEdit : RepositoryItemDateEdit, IDataColumnEditor
    {
        private readonly BaseDataColumn _column;
        private EventHandler _valueChanged;
        internal DataColumnRepositoryItemDateEdit(BaseDataColumn column)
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

        event EventHandler IDataColumnEditor.ValueChanged
        {
            add
            {
                // The EditValueChanged hook exists only while at least one subscriber is present.
                // The first add attaches it, and the remove that empties the list detaches it.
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
        /// Does nothing when no one is subscribed. Otherwise it passes Column and a fresh EventArgs
        /// to every subscriber.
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
