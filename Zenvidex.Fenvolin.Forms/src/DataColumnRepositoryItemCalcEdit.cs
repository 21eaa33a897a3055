/*
 * Wraps the calculator editor so it stays tied to one data column. It sets the precision and text
 * style when it is built. Each committed value change goes on to subscribers with the column, not
 * the editor, as the sender.
 */
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.Base;
using System;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    internal class DataColumnRepositoryItemCalcEdit : RepositoryItemCalcEdit, IDataColumnCalcEditor
    {
        private readonly BaseDataColumn _column;

        private EventHandler _valueChanged;

        internal DataColumnRepositoryItemCalcEdit(BaseDataColumn column)
        {
            _column = column;
            // Precision starts at 19 and can be changed later through
            // IDataColumnCalcEditor.Precision.
            Precision = 19;
            SetDefaulttestEditStyle();
        }

        private void SetDefaulttestEditStyle()
        {
            // The standard style lets the value be typed as well as worked out with the
            // calculator.
            TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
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
                // The base EditValueChanged hook is attached only when the first subscriber
                // arrives. The remove accessor detaches it once the last subscriber leaves.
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

        int IDataColumnCalcEditor.Precision
        {
            get
            {
                return Precision;
            }
            set
            {
                // An equal value returns early, so the base setter is not run again.
                if (Precision == value)
                {
                    return;
                }
                Precision = value;
            }
        }

        private void DataColumnRepositoryItemComboBox_EditValueChanged(object sender, EventArgs e)
        {
            if (_valueChanged != null)
            {
                _valueChanged(Column, new EventArgs());
            }
        }
    }
}
