/*
 * Plain text editor tied to one data column. It passes committed text changes to ValueChanged
 * subscribers with the column as the sender, and exposes AutoHeight and a fixed WordWrap through
 * ITextDataColumnEditor.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    internal class DataColumnRepositoryItemTextEdit : RepositoryItemTextEdit, ITextDataColumnEditor
    {
        private readonly BaseDataColumn _column;
        private EventHandler _valueChanged;
        internal DataColumnRepositoryItemTextEdit(BaseDataColumn column)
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
        event EventHandler Base.IDataColumnEditor.ValueChanged
        {
            add
            {
                // EditValueChanged is hooked by the first subscriber and unhooked by the remove
                // that empties the list.
                if (_valueChanged == null)
                {
                    EditValueChanged += DataColumnTepositoryItemTextEdit_EditValueChanged;
                }
                _valueChanged -= value;  //先删除再添加，这样可以保证只加入一个值
                _valueChanged += value;
            }
            remove
            {
                _valueChanged -= value;
                if (_valueChanged == null)
                {
                    EditValueChanged -= DataColumnTepositoryItemTextEdit_EditValueChanged;
                }
            }
        }

        bool ITextDataColumnEditor.WordWrap
        {
            // Always reports false and ignores any value assigned, so word wrapping cannot be
            // turned on through the interface.
            get
            {
                return false;
            }
            set { }
        }

        bool ITextDataColumnEditor.AutoHeight
        {
            // Passes straight through to the base AutoHeight, so reads and writes act on the
            // editor's own setting.
            get
            {
                return this.AutoHeight;
            }
            set
            {
                this.AutoHeight = value;
            }
        }

        /// <summary>
        /// Sends Column, not this editor, as the sender.
        /// </summary>
        private void DataColumnTepositoryItemTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_valueChanged != null)
            {
                _valueChanged(Column, new EventArgs());
            }
        }
    }
}
