/*
 * Number spin editor tied to one data column. It forwards each committed number change to
 * ValueChanged subscribers, with the column as the sender.
 */
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.Base;
using System;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    internal class DataColumnRepositoryItemSpinEdit : RepositoryItemSpinEdit, IDataColumnEditor
    {
        private readonly BaseDataColumn _column;
        private EventHandler _valueChanged;
        internal DataColumnRepositoryItemSpinEdit(BaseDataColumn column)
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
                // The first add attaches the EditValueChanged hook, and the remove that leaves no
                // subscribers detaches it. The hook and the subscriber list come and go together.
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
        /// With no subscribers this returns at once; otherwise each subscriber receives Column and
        /// a new EventArgs.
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
