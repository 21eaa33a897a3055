/*
 * Picture editor tied to one data column. Image changes committed by the base editor reach
 * ValueChanged subscribers, with the column as the sender.
 */
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.Base;
using System;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    internal class DataColumnRepositoryItemPictureEdit : RepositoryItemPictureEdit, IDataColumnEditor
    {
        private readonly BaseDataColumn _column;
        private EventHandler _valueChanged;
        internal DataColumnRepositoryItemPictureEdit(BaseDataColumn column)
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
                // Hooking EditValueChanged waits for the first subscriber and is undone when
                // remove leaves no subscribers. Otherwise the base event carries no handler.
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
        /// Subscribers get Column, not this editor, as the sender, so one handler can tell which
        /// column's image changed.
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
