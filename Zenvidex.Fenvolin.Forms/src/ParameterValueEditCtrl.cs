/*
 * Shows one settings parameter in an input field chosen by the owning record's ValueType code, and
 * binds that field to the parameter. Bind picks a SetActive method, and each one hides every
 * editor and clears its bindings first. It then creates its own editor once, over the same spot as
 * the designer's text field, and reuses it on later binds. It sets read-only from the property's
 * edit rights and binds the editor so that each change is written back at once. _mainControl
 * tracks the editor now in use, and MainControl and FixedHeight report on it.
 */
using System;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Hosts one designer text field plus editors made on demand, of which only one is visible and
    /// bound at a time.
    /// </summary>
    public class
    ParameterValueEditCtrl : BaseEditCtrl
    {
        /// <summary>
        /// Shared by the decimal and whole-number cases; each bind resets its precision.
        /// </summary>
        private CalcEdit _calcEdit;
        private CheckEdit _checkEdit;
        private MemoExEdit _memoExEdit;
        private ComboBoxEdit _comboBox;
        private DateEdit _dateEdit;
        /// <summary>
        /// The editor currently shown; it stays null until the first Bind and keeps the last editor
        /// after UnBind.
        /// </summary>
        private Control _mainControl;

        private TimeEdit _timeEdit;

        public ParameterValueEditCtrl()
        : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns whichever editor the last Bind made active, so callers reach the visible field
        /// rather than a fixed one.
        /// </summary>
        protected override Control MainControl { get { return _mainControl; } }

        /// <summary>
        /// Sets the text field as the main control before base.Bind runs. MainControl then returns
        /// it, not whichever editor an earlier binding left active, or null on first use.
        /// </summary>
        public override void Bind(Data.Property prop)
        {
            _mainControl = textEdit;
            base.Bind(prop);

            // The code comes from the owning record, not from the bound property. An unknown code
            // throws after base.Bind has already run. The four list codes all share the pick list
            // editor.
            switch (prop.Owner["ValueType"].AsString)
            {
                case "S": SetActiveTextEdit(); break;
                case "M": SetActiveMemoEdit(); break;
                case "N": SetActiveSpinEdit(); break;
                case "F": SetActiveCalcEdit(); break;
                case "T": SetActiveTimeEdit(prop); break;
                case "D": SetActiveDateEdit(prop); break;
                case "B": SetActiveBoolEdit(prop); break;
                case "SF":
                case "NF":
                case "TF":
                case "SN": SetActiveComboBox(prop); break;
                default: throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Hides and unbinds every editor after the base unbinds, so that no field keeps writing
        /// into the old property.
        /// </summary>
        public override void UnBind()
        {
            base.UnBind();
            HideEditControls();
        }


        /// <summary>
        /// Skips null because every editor except the text field exists only after its type was
        /// first bound.
        /// </summary>
        private static void HideEditControl(Control control)
        {
            if (control == null)
                return;
            control.Visible = false;
            control.DataBindings.Clear();
        }

        private void HideEditControls()
        {
            HideEditControl(textEdit);
            HideEditControl(_calcEdit);
            HideEditControl(_memoExEdit);
            HideEditControl(_timeEdit);
            HideEditControl(_dateEdit);
            HideEditControl(_comboBox);
            HideEditControl(_checkEdit);
        }

        private void SetActiveTextEdit()
        {
            // Like every SetActive method, this clears all editors first, so exactly one stays
            // visible and bound.
            HideEditControls();
            // 设置项目显示标题
            LayoutControlItem.TextVisible = true;
            // 设置控件数据绑定
            textEdit.DataBindings.Clear();
            // OnPropertyChanged writes each keystroke to the property instead of waiting for the
            // field to lose focus.
            textEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            textEdit.DataBindings.Add("Text", Property, "AsString");
            // 显示文本编辑控件
            textEdit.Visible = true;
            // 当前数据控件
            _mainControl = textEdit;
        }

        /// <summary>
        /// Used for the F code, with 19 decimal places.
        /// </summary>
        private void SetActiveCalcEdit()
        {
            HideEditControls();
            LayoutControlItem.TextVisible = true;

            // Creates the editor once and copies the text field's size, location and anchoring so
            // it covers the same spot. On later binds it only makes the editor visible again,
            // because HideEditControls hid it.
            if (_calcEdit == null)
            {
                _calcEdit = new CalcEdit();
                Controls.Add(_calcEdit);
                _calcEdit.Size = textEdit.Size;
                _calcEdit.Location = textEdit.Location;
                _calcEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                _calcEdit.Anchor =
                    ((AnchorStyles.Top
                    | AnchorStyles.Left)
                    | AnchorStyles.Right);
                _calcEdit.TabIndex = 1;
            }
            else
                _calcEdit.Visible = true;
            _mainControl = _calcEdit;
            // Set on every call because the whole-number case shares this editor and sets
            // precision to 0.
            _calcEdit.Properties.Precision = 19;
            // Read-only follows the property's edit rights on every bind, because the same
            // property editor may be reused for another parameter.
            _calcEdit.Properties.ReadOnly = !Property.AllowEdit;


            _calcEdit.DataBindings.Clear();
            _calcEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            _calcEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            _calcEdit.DataBindings.Add(
                "Value",
                Property,
                "AsString"
                );
        }

        /// <summary>
        /// Reuses the decimal editor. Precision 0 has to be set after SetActiveCalcEdit, because
        /// that call sets 19.
        /// </summary>
        private void SetActiveSpinEdit()
        {
            SetActiveCalcEdit();
            _calcEdit.Properties.Precision = 0;
            _mainControl = _calcEdit;
        }

        private void SetActiveMemoEdit()
        {
            HideEditControls();
            LayoutControlItem.TextVisible = true;

            // Popup settings are applied only at creation. The popup is at least as wide as the
            // text field and 150 pixels high.
            if (_memoExEdit == null)
            {
                _memoExEdit = new MemoExEdit();
                Controls.Add(_memoExEdit);
                _memoExEdit.Size = textEdit.Size;
                _memoExEdit.Location = textEdit.Location;
                _memoExEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                _memoExEdit.Anchor =
                    ((AnchorStyles.Top
                    | AnchorStyles.Left)
                    | AnchorStyles.Right);
                _memoExEdit.TabIndex = 1;
                _memoExEdit.Properties.PopupFormMinSize = new System.Drawing.Size(textEdit.Size.Width, 150);
                _memoExEdit.Properties.PopupFormSize = _memoExEdit.Properties.PopupFormMinSize;
                _memoExEdit.Properties.ShowIcon = false;
                // With the text box disabled, long text can be changed only in the popup window,
                // not inline.
                _memoExEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                _memoExEdit.Properties.WordWrap = false;
                _memoExEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            }
            else
                _memoExEdit.Visible = true;
            _mainControl = _memoExEdit;
            _memoExEdit.Properties.ReadOnly = !Property.AllowEdit;

            _memoExEdit.DataBindings.Clear();
            _memoExEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            _memoExEdit.DataBindings.Add(
                "Value",
                Property,
                "AsString"
                );
        }

        /// <summary>
        /// Takes its edit mask from the bound property on every bind, so different parameters can
        /// show different time formats.
        /// </summary>
        private void SetActiveTimeEdit(Property prop)
        {
            HideEditControls();
            LayoutControlItem.TextVisible = true;

            if (_timeEdit == null)
            {
                _timeEdit = new TimeEdit();
                Controls.Add(_timeEdit);
                _timeEdit.Size = textEdit.Size;
                _timeEdit.Location = textEdit.Location;
                _timeEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                _timeEdit.Anchor =
                    ((AnchorStyles.Top
                    | AnchorStyles.Left)
                    | AnchorStyles.Right);
                _timeEdit.TabIndex = 1;
            }
            else
                _timeEdit.Visible = true;
            _mainControl = _timeEdit;
            _timeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            // The mask also serves as the display format because UseMaskAsDisplayFormat is set
            // above.
            _timeEdit.Properties.Mask.EditMask = prop.Mask;
            _timeEdit.Properties.ReadOnly = !Property.AllowEdit;

            _timeEdit.DataBindings.Clear();
            _timeEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            _timeEdit.DataBindings.Add(
                "Value",
                Property,
                "AsString"
                );
        }

        /// <summary>
        /// Works like the time editor, with the date mask also taken from the property on each
        /// bind.
        /// </summary>
        private void SetActiveDateEdit(Property prop)
        {
            HideEditControls();
            LayoutControlItem.TextVisible = true;

            if (_dateEdit == null)
            {
                _dateEdit = new DateEdit();
                Controls.Add(_dateEdit);
                _dateEdit.Size = textEdit.Size;
                _dateEdit.Location = textEdit.Location;
                _dateEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                _dateEdit.Anchor =
                    ((AnchorStyles.Top
                    | AnchorStyles.Left)
                    | AnchorStyles.Right);
                _dateEdit.TabIndex = 1;
            }
            else
                _dateEdit.Visible = true;
            _mainControl = _dateEdit;
            _dateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            _dateEdit.Properties.Mask.EditMask = prop.Mask;

            _dateEdit.Properties.ReadOnly = !Property.AllowEdit;

            _dateEdit.DataBindings.Clear();
            _dateEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            _dateEdit.DataBindings.Add(
                "Value",
                Property,
                "AsString"
                );
        }

        /// <summary>
        /// Serves the SF, NF, TF and SN codes with one drop-down of allowed values.
        /// </summary>
        private void SetActiveComboBox(Property prop)
        {
            HideEditControls();
            LayoutControlItem.TextVisible = true;

            if (_comboBox == null)
            {
                _comboBox = new ComboBoxEdit
                {
                    Size = textEdit.Size,
                    Location = textEdit.Location
                };
                Controls.Add(_comboBox);
                _comboBox.Size = textEdit.Size;
                _comboBox.Location = textEdit.Location;
                _comboBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                _comboBox.Anchor =
                    ((AnchorStyles.Top
                    | AnchorStyles.Left)
                    | AnchorStyles.Right);
                _comboBox.TabIndex = 1;
            }
            else
                _comboBox.Visible = true;
            _mainControl = _comboBox;
            _comboBox.Properties.Mask.UseMaskAsDisplayFormat = true;
            _comboBox.Properties.ReadOnly = !Property.AllowEdit;
            

            _comboBox.DataBindings.Clear();
            _comboBox.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // Unlike the other editors, this one binds the text to the property's Value rather
            // than AsString.
            _comboBox.DataBindings.Add(
                "Text",
                Property,
                "Value"
                );

            // With typing disabled, only a value from the list can be chosen.
            _comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The list is cleared and refilled on every bind so entries from a previously bound
            // parameter do not pile up. The values are looked up by the owning record's Parameter
            // id.
            _comboBox.Properties.Items.Clear();
            foreach (var item in OwnerForm.ExtensibleApplication.Application.General.ParameterItems(prop.Owner["ParameterID"].AsLongInt))
            {
                _comboBox.Properties.Items.Add(item.ItemValue.AsString);
            }
        }

        /// <summary>
        /// Hides the layout caption because the check box shows the property's caption as its own
        /// text.
        /// </summary>
        public void SetActiveBoolEdit(Property prop)
        {
            HideEditControls();
            LayoutControlItem.TextVisible = false;

            if (_checkEdit == null)
            {
                _checkEdit = new CheckEdit();
                Controls.Add(_checkEdit);
                _checkEdit.Size = textEdit.Size;
                _checkEdit.Location = textEdit.Location;
                _checkEdit.Anchor =
                    ((AnchorStyles.Top
                    | AnchorStyles.Left)
                    | AnchorStyles.Right);
                _checkEdit.TabIndex = 1;
            }
            else
                _checkEdit.Visible = true;
            _mainControl = _checkEdit;
            _checkEdit.Properties.ReadOnly = !Property.AllowEdit;
            _checkEdit.Text = Property.Caption;

            _checkEdit.DataBindings.Clear();
            _checkEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // Binds to the boolean form of the value instead of its string form.
            _checkEdit.DataBindings.Add(
                "Checked",
                Property,
                "AsBoolean"
                );
        }

        /// <summary>
        /// The active editor's height plus 2 pixels, for example 20 + 2 = 22 for the designer text
        /// field. Before the first Bind it falls back to 15 scaled to the screen's DPI, plus 2.
        /// </summary>
        public override int FixedHeight { get { return (_mainControl?.Height ?? Zenvidex.Fenvolin.Forms.Controls.Display.ScaleToDpi(15))+2; } }

        /// <summary>
        /// Editors created on demand were added to Controls, so the base disposal covers them along
        /// with the designer's components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the text field at 0,0 with the same 233 by 20 size as the control. The editors
        /// made later copy this position and size, and the last SetChildIndex puts the text field
        /// in front.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit
            // 
            this.textEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit.Location = new System.Drawing.Point(0, 0);
            this.textEdit.Name = "textEdit";
            this.textEdit.Size = new System.Drawing.Size(233, 20);
            this.textEdit.TabIndex = 2;
            // 
            // ParameterValueEditCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.textEdit);
            this.Name = "ParameterValueEditCtrl";
            this.Size = new System.Drawing.Size(233, 20);
            this.Controls.SetChildIndex(this.picLock, 0);
            this.Controls.SetChildIndex(this.textEdit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Always exists and is the starting editor; it is also the template for the size and
        /// position of all the others.
        /// </summary>
        private TextEdit textEdit;
    }
}
