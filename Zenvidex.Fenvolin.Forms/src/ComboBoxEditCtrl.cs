/*
 * Wraps a DevExpress combo box as a form editor whose EditValue is bound to a member of a
 * data-model property. Bind fills the drop-down from the property's value list and then attaches
 * the binding. UnBind detaches the binding, blanks the value and empties the list, so the two
 * calls must be paired before rebinding. Key/value choices are wrapped in a nested item type that
 * displays the value text but converts and compares as the key. ReadValue and WriteValue move data
 * across the single binding on demand.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    public class ComboBoxEditCtrl:BaseEditCtrl
    {
        /// <summary>
        /// Backing store for ValuePropertyName, holding the member name the binding reads from the
        /// bound property.
        /// </summary>
        private string _valuePropertyName;
        private System.ComponentModel.IContainer components;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBox;

        public ComboBoxEditCtrl()
        {
            InitializeComponent();
            if (DesignMode)
                return;
            // Setting IsTextEditor to false makes the drop-down button visible. The next line then
            // replaces its HideTextEditor style with DisableTextEditor, so IsTextEditor afterwards
            // reads false while the button stays shown.
            IsTextEditor = false;
            ((RepositoryItemButtonEdit)comboBox.Properties).TextEditStyle = TextEditStyles.DisableTextEditor;
            // This is the default member bound to EditValue; a subclass must change it before Bind
            // runs for the change to take effect.
            ValuePropertyName = "ItemKeyValueString";
        }

        protected string ValuePropertyName
        {
            get { return _valuePropertyName; }
            set { _valuePropertyName = value; }
        }

        public override void Bind(Property prop)
        {
            base.Bind(prop);
            // Items are not cleared here, so calling Bind a second time without UnBind appends the
            // whole list again.
            FillComboBoxItems(prop);

            // Clearing first stops a rebind from adding a second EditValue binding, which
            // ReadValue and WriteValue would never reach because they use index 0 only.
            comboBox.DataBindings.Clear();
            // OnPropertyChanged writes each selection to the property at once, rather than waiting
            // for the editor to be validated.
            comboBox.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            comboBox.DataBindings.Add("EditValue", Property, ValuePropertyName);
            comboBox.Properties.DropDownRows = 12;
            comboBox.Enabled = true;
        }

        protected virtual void FillComboBoxItems(Property prop)
        {
            var pItem = prop as IValueListProperty;
            if (pItem == null)
                return;
            // A non-null plain list wins, and KeyValueItems is consulted only when Items is null.
            // Plain entries are stored as strings, so the bound member receives text.
            if (pItem.Items != null)
            {
                foreach (var item in pItem.Items)
                    Items.Add(item.ToString());
            }
            else
            {
                KeyValueList kv = pItem.KeyValueItems;
                if (kv == null)
                    return;
                // Each pair is wrapped so that the list shows its Value while conversion yields
                // its Key.
                foreach (KeyValuePair item in kv)
                    Items.Add(new ComboKeyValueItem(item));
            }
        }
        
        protected override Control MainControl { get { return comboBox; } }

        public override void UnBind()
        {
            base.UnBind();
            // Bindings are removed before EditValue is blanked so that, with OnPropertyChanged
            // updating, the empty string is not written back into the property.
            comboBox.DataBindings.Clear();
            comboBox.EditValue = string.Empty;
            Items.Clear();  //卸载时清除Items里的数据
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DevExpress.XtraEditors.Controls.ComboBoxItemCollection Items
        {
            get { return comboBox.Properties.Items; }
        }

        public bool IsTextEditor
        {
            // Only Standard counts as a text editor; the constructor's DisableTextEditor and the
            // setter's HideTextEditor both read false.
            get { return ((RepositoryItemButtonEdit)comboBox.Properties).TextEditStyle == TextEditStyles.Standard; }
            set
            {
                // Free-text mode hides Buttons[0], the Combo button added in InitializeComponent,
                // and list mode shows it again.
                if (value)
                {
                    ((RepositoryItemButtonEdit)comboBox.Properties).TextEditStyle = TextEditStyles.Standard;
                    ((RepositoryItemButtonEdit)comboBox.Properties).Buttons[0].Visible = false;
                }
                else
                {
                    ((RepositoryItemButtonEdit)comboBox.Properties).TextEditStyle = TextEditStyles.HideTextEditor;
                    ((RepositoryItemButtonEdit)comboBox.Properties).Buttons[0].Visible = true;
                }
            }
        }

        public override void ReadValue()
        {
            // Does nothing while unbound; Bind leaves exactly one binding, at index 0.
            if (comboBox.DataBindings.Count > 0)
            {
                comboBox.DataBindings[0].ReadValue();
            }
        }

        public override void WriteValue()
        {
            if (comboBox.DataBindings.Count > 0)
            {
                comboBox.DataBindings[0].WriteValue();
            }
        }

        public override bool ReadOnly
        {
            get { return comboBox.Properties.ReadOnly; }
            set
            {
                // The setter updates both the base state and the combo, but the getter reports
                // only the combo's flag.
                base.ReadOnly = value;
                comboBox.Properties.ReadOnly = value;
            }
        }

        public override int FixedHeight
        {
            get
            {
                // Adds two pixels of padding to the editor height, so a 20-pixel combo gives 22.
                return comboBox.Height + 2;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the combo to fill the control with one Combo button at Buttons[0], read-only until
        /// the ReadOnly setter changes it. The two SetChildIndex calls leave the combo in front of
        /// picLock.
        /// </summary>
        private void InitializeComponent()
        {
            comboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            ((ISupportInitialize)picLock).BeginInit();
            ((ISupportInitialize)comboBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // picLock
            // 
            picLock.Location = new Point(3, 3);
            // 
            // comboBox
            // 
            comboBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            comboBox.Location = new Point(0, 0);
            comboBox.Name = "comboBox";
            comboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBox.Properties.ReadOnly = true;
            comboBox.Size = new Size(241, 20);
            comboBox.TabIndex = 1;
            // 
            // ComboBoxEditCtrl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(comboBox);
            Name = "ComboBoxEditCtrl";
            Size = new Size(241, 20);
            Controls.SetChildIndex(picLock, 0);
            Controls.SetChildIndex(comboBox, 0);
            ((ISupportInitialize)picLock).EndInit();
            ((ISupportInitialize)comboBox.Properties).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Drop-down entry for a key/value pair that displays the pair's Value but converts and
        /// compares as its Key.
        /// </summary>
        internal class ComboKeyValueItem : IConvertible, IComparable
        {
            private readonly KeyValuePair _keyValue;

            internal ComboKeyValueItem(KeyValuePair keyValue)
            {
                _keyValue = keyValue;
            }
            public override string ToString()
            {
                return _keyValue.Value.ToString();
            }

            #region IConvertible 成员

            public TypeCode GetTypeCode()
            {
                // Keys that are not IConvertible report String, which matches what ToString
                // returns.
                var valueType= _keyValue.Key as IConvertible;
                if (valueType == null)
                {
                    return TypeCode.String;
                }
                return valueType.GetTypeCode();
            }

            public bool ToBoolean(IFormatProvider provider)
            {
                return Converter.ToBoolean(_keyValue.Key);
            }

            /// <summary>
            /// Byte, char, sbyte and the unsigned conversions always throw InvalidCastException.
            /// </summary>
            public byte ToByte(IFormatProvider provider)
            {
                throw new InvalidCastException();
            }

            public char ToChar(IFormatProvider provider)
            {
                throw new InvalidCastException();
            }

            public DateTime ToDateTime(IFormatProvider provider)
            {
                return Converter.ToDateTime(_keyValue.Key);
            }

            public decimal ToDecimal(IFormatProvider provider)
            {
                return Converter.ToDecimal(_keyValue.Key);
            }

            public double ToDouble(IFormatProvider provider)
            {
                return Converter.ToDouble(_keyValue.Key);
            }

            public short ToInt16(IFormatProvider provider)
            {
                return Converter.ToInt16(_keyValue.Key);
            }

            public int ToInt32(IFormatProvider provider)
            {
                return Converter.ToInt32(_keyValue.Key);
            }

            public long ToInt64(IFormatProvider provider)
            {
                return Converter.ToLongInt(_keyValue.Key);
            }

            public sbyte ToSByte(IFormatProvider provider)
            {
                throw new InvalidCastException();
            }

            public float ToSingle(IFormatProvider provider)
            {
                return Converter.ToFloat(_keyValue.Key);
            }

            string IConvertible.ToString(IFormatProvider provider)
            {
                return _keyValue.Value.ToString();
            }

            public object ToType(Type conversionType, IFormatProvider provider)
            {
                // Only an exact runtime type match returns the key. Any other requested type, even
                // a widening one such as long for an int key, gives null.
                if(conversionType==_keyValue.Key.GetType())
                {
                    return _keyValue.Key;
                }
                return null;
            }

            public ushort ToUInt16(IFormatProvider provider)
            {
                throw new InvalidCastException();
            }

            public uint ToUInt32(IFormatProvider provider)
            {
                throw new InvalidCastException();
            }

            public ulong ToUInt64(IFormatProvider provider)
            {
                throw new InvalidCastException();
            }

            #endregion

            #region IComparable 成员

            public int CompareTo(object obj)
            {
                // The key, not the displayed text, decides the order, with obj passed through
                // unchanged. A key that is not IComparable compares as equal, returning 0.
                var value = _keyValue.Key as IComparable;
                if(value!=null)
                {
                    return value.CompareTo(obj);
                }
                return 0;
            }

            #endregion
        }
    }
}
