/*
 * Drop-down editor for one data column whose list is filled from the column's property definition;
 * the user can only pick from that list. During EditValueChanging, each pending value is written
 * straight into the owner's current item. Only after that does EditValueChanged pass the change on
 * to ValueChanged subscribers, with the column as the sender, so those subscribers already see the
 * stored value.
 */
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.Base;
using System;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    internal class DataColumnRepositoryItemComboBox : RepositoryItemComboBox, IDataColumnComboBoxEditor
    {
        private readonly BaseDataColumn _column;
        private EventHandler _valueChanged;
        internal DataColumnRepositoryItemComboBox(BaseDataColumn column)
        {
            _column = column;
            // The changing hook stays attached for the editor's whole life, unlike the changed
            // hook, which depends on subscribers.
            EditValueChanging += DataColumnRepositoryItemComboBox_EditValueChanging;
            SetValueFromPropertyDef();
            SetDefaultTextEditStyle();
        }

        private void SetValueFromPropertyDef()
        {
            // Plain Items come first as their ToString text, then the Value text of each
            // KeyValueItems pair. Either list may be null and is then skipped, and duplicates are
            // kept.
            if (_column.PropertyDef.Items != null)
            {
                for (int i = 0; i < _column.PropertyDef.Items.Count; i++)
                {
                    this.Items.Add(_column.PropertyDef.Items[i].ToString());
                }
            }
            if (_column.PropertyDef.KeyValueItems != null)
            {
                for (int i = 0; i < _column.PropertyDef.KeyValueItems.Count; i++)
                {
                    this.Items.Add(_column.PropertyDef.KeyValueItems[i].Value.ToString());
                }
            }
        }

        private void SetDefaultTextEditStyle()
        {
            // HideTextEditor stops typing into the box, so only listed entries can be chosen.
            TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        }

        public BaseDataColumn Column
        {
            get
            {
                return _column;
            }
        }

        public event EventHandler ValueChanged
        {
            add
            {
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

        string[] Zenvidex.Fenvolin.Base.IDataColumnComboBoxEditor.Items
        {
            get
            {
                // An empty list yields null rather than an empty array. Otherwise each entry's
                // ToString text is copied: entries A and B give {"A", "B"}.
                if (this.Items.Count > 0)
                {
                    string[] items = new string[this.Items.Count];
                    for (int i = 0; i < this.Items.Count; i++)
                    {
                        items[i] = this.Items[i].ToString();
                    }
                    return items;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // The list is always cleared first, so a null or empty array leaves the editor
                // with no entries.
                this.Items.Clear();
                if (value != null && value.GetLength(0) > 0)
                {
                    for (int i = 0; i < value.Length; i++)
                    {
                        this.Items.Add(value[i]);
                    }
                }
            }
        }

        private void DataColumnRepositoryItemComboBox_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // The new value is stored under the field named by Column.Name in the owner's current
            // item.
            _column.Columns.Owner.CurrentItem[Column.Name].Value = e.NewValue;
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
