// Stands in for DevExpress (DevExpress.XtraEditors editors): button, popup, combo, lookup, date/time, numeric, check,
// memo, picture, radio, list and progress editors on plain WinForms. Each keeps its value in EditValue, shows it in
// an inner WinForms control and raises the events its settings (Properties) declare.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum RadioGroupItemsLayout { Default, Column, Flow }

    /// <summary>A text editor with buttons: a click raises ButtonPressed and ButtonClick on the editor and on its Properties.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> _buttons = new List<Button>();
        private string _buttonsKey;
        public ButtonEdit() { }
        public override string EditorTypeName => "ButtonEdit";
        protected override RepositoryItem CreateRepositoryItem() => EditorRegistrationInfo.Default.Editors[EditorTypeName]?.CreateRepositoryItem() ?? CreateDefaultProperties();
        internal virtual RepositoryItem CreateDefaultProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); SyncButtons(); }
        protected override void OnLayout(LayoutEventArgs levent) { SyncButtons(); base.OnLayout(levent); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); SyncButtons(); }

        /// <summary>Builds one WinForms button per visible EditorButton, docked at the right (or left) edge.</summary>
        private void SyncButtons()
        {
            var visible = Properties.Buttons.Where(b => b.Visible).ToList();
            var key = string.Join("|", visible.Select(b => b.GetHashCode() + ":" + b.Enabled + ":" + b.Caption + ":" + (b.Image != null)));
            if (key == _buttonsKey) return;
            _buttonsKey = key;
            foreach (var b in _buttons) { Controls.Remove(b); b.Dispose(); }
            _buttons.Clear();
            foreach (var eb in visible)
            {
                var button = new Button { Tag = eb, Width = eb.Width > 0 ? eb.Width : (eb.Image != null ? eb.Image.Width + 6 : Math.Max(18, TextRenderer.MeasureText(eb.DisplayText, Font).Width + 8)),
                    Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right, FlatStyle = FlatStyle.Flat, TabStop = false, Enabled = eb.Enabled, Image = eb.Image,
                    Text = eb.Image != null ? "" : eb.DisplayText, Margin = Padding.Empty, Padding = Padding.Empty };
                button.FlatAppearance.BorderSize = 0;
                button.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) OnButtonPressed(eb); };
                button.Click += (s, e) => PerformClick(eb);
                _buttons.Add(button);
                Controls.Add(button);
            }
        }

        protected virtual void OnButtonPressed(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            Properties.RaiseButtonPressed(this, e);
        }
        public virtual void PerformClick(EditorButton button)
        {
            if (button == null || !Enabled) return;
            var e = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
    }

    /// <summary>A ButtonEdit with a dropdown: its dropdown button (or Alt+Down/F4) shows the control CreatePopupControl gives.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        private ToolStripDropDown _dropDown;
        private PopupCloseMode _closeMode;
        private bool _accept;
        public PopupBaseEdit()
        {
            MaskBox.Click += (s, e) => { if (Properties.TextEditStyle != TextEditStyles.Standard && Properties.ShowDropDown == ShowDropDown.SingleClick) ShowPopup(); };
            MaskBox.DoubleClick += (s, e) => { if (Properties.ShowDropDown == ShowDropDown.DoubleClick) ShowPopup(); };
        }
        public override string EditorTypeName => "PopupBaseEdit";
        internal override RepositoryItem CreateDefaultProperties() => new RepositoryItemPopupBase();
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public bool IsPopupOpen => _dropDown != null && _dropDown.Visible;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;

        protected virtual Control CreatePopupControl() => null;
        /// <summary>The value the popup proposes when it closes accepting its choice.</summary>
        protected virtual object GetPopupValue() => EditValue;
        protected virtual void OnPopupShown(Control popup) { }
        protected virtual void OnPopupClosing(Control popup) { }
        private static bool IsDropDownKind(ButtonPredefines k) => k == ButtonPredefines.Combo || k == ButtonPredefines.Down || k == ButtonPredefines.DropDown;

        public override void PerformClick(EditorButton button)
        {
            if (button != null && Enabled && IsDropDownKind(button.Kind) && !Properties.ReadOnly && CanShowPopup) { if (IsPopupOpen) ClosePopup(); else ShowPopup(); }
            else base.PerformClick(button);
        }
        protected virtual bool CanShowPopup => true;
        /// <summary>Whether the control CreatePopupControl gives is made per popup (and disposed when it closes).</summary>
        protected virtual bool OwnsPopupControl => true;

        public virtual void ShowPopup()
        {
            if (IsPopupOpen) return;
            var q = new CancelEventArgs();
            QueryPopUp?.Invoke(this, q);
            if (!q.Cancel) Properties.RaiseQueryPopUp(this, q);
            if (q.Cancel) return;
            var control = CreatePopupControl();
            if (control == null) return;
            var size = Properties.PopupFormSize.IsEmpty ? new Size(Math.Max(Math.Max(Width, Properties.PopupWidth), control.Width), control.Height) : Properties.PopupFormSize;
            control.Size = size;
            var host = new ToolStripControlHost(control) { AutoSize = false, Size = size, Margin = Padding.Empty, Padding = Padding.Empty };
            _dropDown = new ToolStripDropDown { AutoSize = false, Size = new Size(size.Width + 2, size.Height + 2), Padding = new Padding(1) };
            _dropDown.Items.Add(host);
            _closeMode = PopupCloseMode.Cancel;
            _accept = false;
            var dd = _dropDown;
            dd.Closed += (s, e) => OnDropDownClosed(dd, control);
            dd.Show(this, new Point(0, Height));
            OnPopupShown(control);
            Popup?.Invoke(this, EventArgs.Empty);
            Properties.RaisePopup(this, EventArgs.Empty);
        }
        public void ClosePopup() => ClosePopup(PopupCloseMode.Normal, true);
        public void CancelPopup() => ClosePopup(PopupCloseMode.Cancel, false);
        protected void ClosePopup(PopupCloseMode mode, bool accept)
        {
            if (!IsPopupOpen) return;
            _closeMode = mode;
            _accept = accept;
            _dropDown.Close();
        }
        private void OnDropDownClosed(ToolStripDropDown dd, Control control)
        {
            if (_dropDown != dd) return;
            _dropDown = null;
            dd.Items.Clear();
            OnPopupClosing(control);
            var e = new CloseUpEventArgs(_accept ? GetPopupValue() : EditValue, _accept, _closeMode);
            CloseUp?.Invoke(this, e);
            Properties.RaiseCloseUp(this, e);
            if (e.AcceptValue && !Equals(e.Value, EditValue)) SetEditValueFromUser(e.Value);
            var c = new ClosedEventArgs(_closeMode);
            Closed?.Invoke(this, c);
            Properties.RaiseClosed(this, c);
            if (OwnsPopupControl) control.Dispose();
            BeginInvokeIfCreated(dd.Dispose);
            MaskBox.Focus();
        }
        private void BeginInvokeIfCreated(Action a) { if (IsHandleCreated) BeginInvoke(a); else a(); }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4) { if (IsPopupOpen) ClosePopup(PopupCloseMode.CloseUpKey, true); else if (!Properties.ReadOnly) ShowPopup(); e.Handled = true; }
        }

        /// <summary>A list box of the given items for a dropdown; a click or Enter closes the popup accepting the item.</summary>
        internal ListBox CreateListPopup(IEnumerable items, int selectedIndex, int rows, Func<object, string> text)
        {
            var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None, Font = Font };
            foreach (var i in items) list.Items.Add(text(i));
            list.Height = Math.Max(1, Math.Min(list.Items.Count, rows)) * list.ItemHeight + 4;
            if (selectedIndex >= 0 && selectedIndex < list.Items.Count) list.SelectedIndex = selectedIndex;
            list.MouseClick += (s, e) => { if (list.IndexFromPoint(e.Location) >= 0) ClosePopup(); };
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ClosePopup(PopupCloseMode.CloseUpKey, true); else if (e.KeyCode == Keys.Escape) CancelPopup(); };
            return list;
        }
    }

    /// <summary>A combo box: the edit value is the text typed or the item picked from Properties.Items.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        private ListBox _list;
        private int _lastIndex = -1;
        public override string EditorTypeName => "ComboBoxEdit";
        internal override RepositoryItem CreateDefaultProperties() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedIndexChanged;
        internal virtual IList PopupItems => Properties.Items;
        internal virtual object ItemValue(object item) => item;
        internal virtual string ItemText(object item) => Convert.ToString(item);
        public virtual int SelectedIndex
        {
            get { var items = PopupItems; for (int i = 0; i < items.Count; i++) if (Equals(ItemValue(items[i]), EditValue)) return i; return -1; }
            set { var items = PopupItems; EditValue = value >= 0 && value < items.Count ? ItemValue(items[value]) : null; }
        }
        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? PopupItems[i] : EditValue; }
            set { int i = PopupItems.IndexOf(value); if (i >= 0) SelectedIndex = i; else EditValue = value; }
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i == _lastIndex) return;
            _lastIndex = i;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
        }
        protected override Control CreatePopupControl()
        {
            var items = PopupItems.Cast<object>();
            if (Properties.Sorted) items = items.OrderBy(ItemText, StringComparer.CurrentCulture);
            var ordered = items.ToList();
            int sel = ordered.IndexOf(SelectedIndex >= 0 ? PopupItems[SelectedIndex] : null);
            _list = CreateListPopup(ordered, sel, Properties.DropDownRows, ItemText);
            _list.Tag = ordered;
            return _list;
        }
        protected override object GetPopupValue() => _list != null && _list.SelectedIndex >= 0 ? ItemValue(((List<object>)_list.Tag)[_list.SelectedIndex]) : EditValue;
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public override string EditorTypeName => "ImageComboBoxEdit";
        internal override RepositoryItem CreateDefaultProperties() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        internal override IList PopupItems => Properties.Items;
        internal override object ItemValue(object item) => ((ImageComboBoxItem)item).Value;
        internal override string ItemText(object item) => ((ImageComboBoxItem)item).Description;
        public override int SelectedIndex
        {
            get { var item = Properties.Items.GetItem(EditValue); return item == null ? -1 : Properties.Items.IndexOf(item); }
            set => base.SelectedIndex = value;
        }
        protected override object ConvertText(object value) => EditValue;
    }

    /// <summary>A combo with a checked list: the edit value is the checked items' values joined by the separator.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        private CheckedListBox _list;
        public override string EditorTypeName => "CheckedComboBoxEdit";
        internal override RepositoryItem CreateDefaultProperties() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        private string Separator => Properties.SeparatorChar + " ";
        protected override void OnEditValueChanged()
        {
            var parts = Convert.ToString(EditValue).Split(Properties.SeparatorChar).Select(s => s.Trim()).ToList();
            foreach (var i in Properties.Items) i.CheckState = parts.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
            base.OnEditValueChanged();
        }
        public void SetEditValue(object value) => EditValue = value;
        protected override Control CreatePopupControl()
        {
            _list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None, IntegralHeight = false };
            foreach (var i in Properties.Items) _list.Items.Add(i, i.CheckState);
            _list.Height = Math.Max(1, Math.Min(_list.Items.Count, 10)) * _list.ItemHeight + 6;
            return _list;
        }
        protected override object GetPopupValue()
        {
            for (int n = 0; n < _list.Items.Count; n++) ((CheckedListBoxItem)_list.Items[n]).CheckState = _list.GetItemCheckState(n);
            return string.Join(Separator, Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));
        }
        protected override object ConvertText(object value) => EditValue;
    }

    /// <summary>A lookup: shows the rows of Properties.DataSource by DisplayMember; the edit value is the picked row's ValueMember.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        private ListBox _list;
        private IList _rows;
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        public object GetSelectedDataRow() => Properties.GetRowByKeyValue(EditValue);
        public object GetColumnValue(string fieldName) => Properties.GetRowValue(GetSelectedDataRow(), fieldName);
        protected override Control CreatePopupControl()
        {
            _rows = Properties.Rows;
            var current = GetSelectedDataRow();
            _list = CreateListPopup(_rows, current == null ? -1 : _rows.IndexOf(current), Properties.DropDownRows, r => Convert.ToString(Properties.GetRowValue(r, Properties.DisplayMember)));
            return _list;
        }
        protected override object GetPopupValue() => _list != null && _list.SelectedIndex >= 0 ? Properties.GetRowValue(_rows[_list.SelectedIndex], Properties.ValueMember) : EditValue;
        /// <summary>Typed text picks the row whose display text it is; empty text clears the value; other text keeps it.</summary>
        protected override object ConvertText(object value)
        {
            var text = Convert.ToString(value);
            if (text.Length == 0) return null;
            foreach (var r in Properties.Rows)
                if (string.Equals(Convert.ToString(Properties.GetRowValue(r, Properties.DisplayMember)), text, StringComparison.CurrentCultureIgnoreCase))
                    return Properties.GetRowValue(r, Properties.ValueMember);
            return EditValue;
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public override string EditorTypeName => "LookUpEdit";
        internal override RepositoryItem CreateDefaultProperties() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
    }

    /// <summary>Hosts the control a PopupContainerEdit drops down.</summary>
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl() { Visible = false; }
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    /// <summary>Drops down Properties.PopupControl; on close QueryResultValue gives the edit value.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        private Control _oldParent;
        public override string EditorTypeName => "PopupContainerEdit";
        internal override RepositoryItem CreateDefaultProperties() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        public event QueryResultValueEventHandler QueryResultValue;
        protected override bool CanShowPopup => Properties.PopupControl != null;
        protected override bool OwnsPopupControl => false;
        protected override Control CreatePopupControl()
        {
            var p = Properties.PopupControl;
            if (p == null) return null;
            _oldParent = p.Parent;
            p.OwnerEdit = this;
            p.Visible = true;
            return p;
        }
        protected override object GetPopupValue()
        {
            var e = new QueryResultValueEventArgs { Value = EditValue };
            QueryResultValue?.Invoke(this, e);
            Properties.RaiseQueryResultValue(this, e);
            return e.Value;
        }
        protected override void OnPopupClosing(Control popup)
        {
            popup.Visible = false;
            if (popup.Parent != _oldParent) { popup.Parent?.Controls.Remove(popup); _oldParent?.Controls.Add(popup); }
            ((PopupContainerControl)popup).OwnerEdit = null;
        }
        protected override object ConvertText(object value) => EditValue;
    }

    /// <summary>A date editor: typed text is parsed as a date; the dropdown is a month calendar.</summary>
    public class DateEdit : PopupBaseEdit
    {
        private MonthCalendar _calendar;
        public override string EditorTypeName => "DateEdit";
        internal override RepositoryItem CreateDefaultProperties() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        protected override object ConvertText(object value)
        {
            var text = Convert.ToString(value);
            if (text.Trim().Length == 0) return null;
            var mask = Properties.Mask.EditMask;
            if (!string.IsNullOrEmpty(mask) && DateTime.TryParseExact(text, mask, CultureInfo.CurrentCulture, DateTimeStyles.None, out var exact)) return exact;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d) ? d : EditValue;
        }
        protected override Control CreatePopupControl()
        {
            _calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d && d >= _calendar.MinDate && d <= _calendar.MaxDate) _calendar.SetDate(d);
            _calendar.DateSelected += (s, e) => ClosePopup();
            _calendar.Size = _calendar.PreferredSize;
            return _calendar;
        }
        protected override object GetPopupValue() => EditValue is DateTime old ? _calendar.SelectionStart.Date + old.TimeOfDay : _calendar.SelectionStart.Date;
    }

    /// <summary>A time editor: typed text is parsed as a time of day.</summary>
    public class TimeEdit : ButtonEdit
    {
        public override string EditorTypeName => "TimeEdit";
        internal override RepositoryItem CreateDefaultProperties() => new RepositoryItemTimeEdit();
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;
        public DateTime Time { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        protected override object ConvertText(object value)
        {
            var text = Convert.ToString(value);
            if (text.Trim().Length == 0) return null;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out var d) ? d : EditValue;
        }
    }

    /// <summary>A numeric editor: typed text is parsed as a decimal, rounded to Precision.</summary>
    public class CalcEdit : PopupBaseEdit
    {
        public override string EditorTypeName => "CalcEdit";
        internal override RepositoryItem CreateDefaultProperties() => new RepositoryItemCalcEdit();
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)base.Properties;
        public decimal Value { get => EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue); set => EditValue = value; }
        protected override bool CanShowPopup => false;
        protected override object ConvertText(object value) => NumericText.Parse(value, EditValue, Properties.Precision, Properties.MinValue, Properties.MaxValue);
    }

    internal static class NumericText
    {
        public static object Parse(object value, object old, int precision, decimal min, decimal max)
        {
            var text = Convert.ToString(value).Trim();
            if (text.Length == 0) return null;
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var d)) return old;
            d = Math.Round(d, Math.Max(0, Math.Min(28, precision)));
            if (min != max) d = Math.Max(min, Math.Min(max, d));
            return d;
        }
    }

    /// <summary>A numeric editor with up/down keys and spin buttons stepping by Increment.</summary>
    public class SpinEdit : ButtonEdit
    {
        public override string EditorTypeName => "SpinEdit";
        internal override RepositoryItem CreateDefaultProperties() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        public decimal Value { get => EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue); set => EditValue = value; }
        protected override object ConvertText(object value) => NumericText.Parse(value, EditValue, Properties.IsFloatValue ? 10 : 0, Properties.MinValue, Properties.MaxValue);
        private void Step(decimal by)
        {
            var v = Value + by;
            if (Properties.MinValue != Properties.MaxValue) v = Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, v));
            SetEditValueFromUser(v);
        }
        public override void PerformClick(EditorButton button)
        {
            if (button != null && !Properties.ReadOnly && (button.Kind == ButtonPredefines.SpinUp || button.Kind == ButtonPredefines.SpinDown))
                Step(button.Kind == ButtonPredefines.SpinUp ? Properties.Increment : -Properties.Increment);
            else base.PerformClick(button);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && !Properties.ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)) { Step(e.KeyCode == Keys.Up ? Properties.Increment : -Properties.Increment); e.Handled = true; }
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit() { MaskBox.Multiline = true; MaskBox.AcceptsReturn = true; Size = new Size(100, 96); }
        public override string EditorTypeName => "MemoEdit";
        protected override RepositoryItem CreateRepositoryItem() => EditorRegistrationInfo.Default.Editors[EditorTypeName]?.CreateRepositoryItem() ?? new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            MaskBox.WordWrap = Properties.WordWrap;
            MaskBox.ScrollBars = Properties.ScrollBars;
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); OnPropertiesChanged(); }
    }

    /// <summary>A one-line editor whose dropdown is a multi-line text box; closing it accepts the text.</summary>
    public class MemoExEdit : PopupBaseEdit
    {
        private TextBox _box;
        public override string EditorTypeName => "MemoExEdit";
        internal override RepositoryItem CreateDefaultProperties() => new RepositoryItemMemoExEdit();
        public new RepositoryItemMemoExEdit Properties => (RepositoryItemMemoExEdit)base.Properties;
        protected override Control CreatePopupControl()
        {
            _box = new TextBox { Multiline = true, AcceptsReturn = true, WordWrap = Properties.WordWrap, ScrollBars = Properties.ScrollBars, ReadOnly = Properties.ReadOnly,
                Text = Convert.ToString(EditValue), Size = Properties.PopupFormMinSize.IsEmpty ? new Size(Math.Max(Width, 200), 120) : Properties.PopupFormMinSize };
            return _box;
        }
        protected override bool CanShowPopup => true;
        public override void PerformClick(EditorButton button)
        {
            if (button != null && (button.Kind == ButtonPredefines.DropDown || button.Kind == ButtonPredefines.Combo)) { if (IsPopupOpen) ClosePopup(); else ShowPopup(); }
            else base.PerformClick(button);
        }
        protected override object GetPopupValue() => Properties.ReadOnly ? EditValue : _box.Text;
    }

    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit() { MaskBox.ForeColor = Color.Blue; }
        public override string EditorTypeName => "HyperLinkEdit";
        internal override RepositoryItem CreateDefaultProperties() => new RepositoryItemHyperLinkEdit();
    }

    /// <summary>A check box: Checked maps to Properties.ValueChecked/ValueUnchecked in EditValue.</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox _box = new CheckBox { Dock = DockStyle.Fill, AutoEllipsis = true };
        private bool _updating;
        public CheckEdit()
        {
            SetStyle(ControlStyles.UserPaint, false);
            Controls.Add(_box);
            _box.CheckStateChanged += (s, e) => { if (!_updating) SetEditValueFromUser(Properties.GetValue(_box.CheckState)); };
            Size = new Size(75, 19);
            EditValue = false;
        }
        public override string EditorTypeName => "CheckEdit";
        protected override RepositoryItem CreateRepositoryItem() => EditorRegistrationInfo.Default.Editors[EditorTypeName]?.CreateRepositoryItem() ?? new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public event EventHandler CheckedChanged;
        public bool Checked { get => CheckState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public CheckState CheckState { get => Properties.GetCheckState(EditValue); set => EditValue = Properties.GetValue(value); }
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        protected override void UpdateDisplay()
        {
            _updating = true;
            try
            {
                _box.ThreeState = Properties.AllowGrayed;
                _box.CheckState = CheckState;
                _box.Text = Properties.Caption;
                _box.AutoCheck = !Properties.ReadOnly;
                if (Properties.Appearance.Options.UseForeColor) _box.ForeColor = Properties.Appearance.ForeColor;
                if (Properties.Appearance.Options.UseFont) _box.Font = Properties.Appearance.Font;
            }
            finally { _updating = false; }
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this, EventArgs.Empty);
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); UpdateDisplay(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); _box.Focus(); }
        protected override void OnPaint(PaintEventArgs e) { }
    }

    /// <summary>Radio buttons for Properties.Items; the edit value is the checked item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        private bool _updating;
        private int _lastIndex = -1;
        public RadioGroup()
        {
            SetStyle(ControlStyles.UserPaint, false);
            Controls.Add(_panel);
            Size = new Size(100, 96);
        }
        public override string EditorTypeName => "RadioGroup";
        protected override RepositoryItem CreateRepositoryItem() => EditorRegistrationInfo.Default.Editors[EditorTypeName]?.CreateRepositoryItem() ?? new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public event EventHandler SelectedIndexChanged;
        public int IndexOf(RadioGroupItem item) => Properties.Items.IndexOf(item);
        public int SelectedIndex { get => Properties.Items.GetItemIndexByValue(EditValue); set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        protected override void UpdateDisplay()
        {
            _updating = true;
            try
            {
                var items = Properties.Items;
                bool flow = Properties.ItemsLayout == RadioGroupItemsLayout.Flow || Properties.Columns > 1;
                _panel.FlowDirection = flow ? FlowDirection.LeftToRight : FlowDirection.TopDown;
                _panel.WrapContents = flow;
                if (_panel.Controls.Count != items.Count || _panel.Controls.Cast<Control>().Where((c, i) => c.Tag != items[i]).Any())
                {
                    _panel.Controls.Clear();
                    foreach (var item in items)
                    {
                        var rb = new RadioButton { Tag = item, AutoSize = true, Text = item.Description, Enabled = item.Enabled, Visible = item.Visible };
                        rb.CheckedChanged += (s, e) => { if (!_updating && rb.Checked) SetEditValueFromUser(((RadioGroupItem)rb.Tag).Value); };
                        _panel.Controls.Add(rb);
                    }
                }
                int sel = SelectedIndex;
                for (int i = 0; i < _panel.Controls.Count; i++) { var rb = (RadioButton)_panel.Controls[i]; rb.Checked = i == sel; rb.AutoCheck = !Properties.ReadOnly; }
            }
            finally { _updating = false; }
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i == _lastIndex) return;
            _lastIndex = i;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); UpdateDisplay(); }
        protected override void OnPaint(PaintEventArgs e) { }
    }

    /// <summary>Shows an image: the edit value is an Image or the bytes of one.</summary>
    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox _box = new PictureBox { Dock = DockStyle.Fill };
        public PictureEdit() { SetStyle(ControlStyles.UserPaint, false); Controls.Add(_box); Size = new Size(100, 96); _box.Click += (s, e) => OnClick(e); _box.DoubleClick += (s, e) => OnDoubleClick(e); }
        public override string EditorTypeName => "PictureEdit";
        protected override RepositoryItem CreateRepositoryItem() => EditorRegistrationInfo.Default.Editors[EditorTypeName]?.CreateRepositoryItem() ?? new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        public Image Image { get => _box.Image; set => EditValue = value; }
        internal static Image ToImage(object value)
        {
            if (value is Image i) return i;
            if (value is byte[] bytes && bytes.Length > 0) { try { return Image.FromStream(new MemoryStream(bytes)); } catch (ArgumentException) { return null; } }
            return null;
        }
        protected override void UpdateDisplay()
        {
            _box.Image = ToImage(EditValue);
            var m = Properties.SizeMode;
            _box.SizeMode = m == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : m == PictureSizeMode.Zoom || m == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom :
                Properties.PictureAlignment == ContentAlignment.MiddleCenter ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Normal;
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); UpdateDisplay(); }
        protected override void OnPaint(PaintEventArgs e) { }
    }

    public class ImageEdit : PopupBaseEdit
    {
        public override string EditorTypeName => "ImageEdit";
        internal override RepositoryItem CreateDefaultProperties() => new RepositoryItemImageEdit();
        protected override Control CreatePopupControl() { var img = PictureEdit.ToImage(EditValue); return img == null ? null : new PictureBox { Image = img, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(Math.Max(Width, 200), 200) }; }
        protected override object ConvertText(object value) => EditValue;
    }

    /// <summary>A progress bar: Position is the edit value between Properties.Minimum and Maximum.</summary>
    public class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar _bar = new ProgressBar { Dock = DockStyle.Fill };
        public ProgressBarControl() { SetStyle(ControlStyles.UserPaint, false); Controls.Add(_bar); Size = new Size(100, 18); EditValue = 0; }
        public override string EditorTypeName => "ProgressBarControl";
        protected override RepositoryItem CreateRepositoryItem() => EditorRegistrationInfo.Default.Editors[EditorTypeName]?.CreateRepositoryItem() ?? new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        public int Position { get => EditValue == null || EditValue is DBNull ? 0 : Convert.ToInt32(EditValue); set => EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); }
        protected override void UpdateDisplay()
        {
            _bar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
            _bar.Maximum = Properties.Maximum;
            _bar.Value = Math.Max(_bar.Minimum, Math.Min(_bar.Maximum, Position));
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); UpdateDisplay(); }
        protected override void OnPaint(PaintEventArgs e) { }
    }

    public class MarqueeProgressBarControl : BaseEdit
    {
        private readonly ProgressBar _bar = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee };
        public MarqueeProgressBarControl() { SetStyle(ControlStyles.UserPaint, false); Controls.Add(_bar); Size = new Size(100, 18); }
        public override string EditorTypeName => "MarqueeProgressBarControl";
        protected override RepositoryItem CreateRepositoryItem() => EditorRegistrationInfo.Default.Editors[EditorTypeName]?.CreateRepositoryItem() ?? new RepositoryItemMarqueeProgressBar();
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;
        protected override void UpdateDisplay() { _bar.MarqueeAnimationSpeed = Properties.Stopped ? 0 : 100; }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); UpdateDisplay(); }
        protected override void OnPaint(PaintEventArgs e) { }
    }

    /// <summary>A list box (items or DataSource rows shown by DisplayMember).</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl() { IntegralHeight = false; }
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public void MakeItemVisible(int index) { if (index >= 0 && index < Items.Count) TopIndex = index; }
    }

    public class ImageListBoxItem
    {
        public ImageListBoxItem() { }
        public ImageListBoxItem(object value) { Value = value; }
        public ImageListBoxItem(object value, int imageIndex) { Value = value; ImageIndex = imageIndex; }
        public ImageListBoxItem(object value, string description, int imageIndex) { Value = value; Description = description; ImageIndex = imageIndex; }
        public object Value { get; set; }
        public string Description { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    /// <summary>A list box that draws each item's image from ImageList before its text.</summary>
    public class ImageListBoxControl : ListBoxControl
    {
        public ImageListBoxControl() { DrawMode = DrawMode.OwnerDrawFixed; ItemHeight = 18; Items = new ImageListBoxItemCollection(base.Items); }
        public new ImageListBoxItemCollection Items { get; }
        public object ImageList { get; set; }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count) return;
            var item = Items[e.Index];
            int x = e.Bounds.X + 2;
            var images = ImageList is ImageCollection ic ? (System.Windows.Forms.ImageList)ic : ImageList as System.Windows.Forms.ImageList;
            if (item is ImageListBoxItem il && images != null && il.ImageIndex >= 0 && il.ImageIndex < images.Images.Count)
            { e.Graphics.DrawImage(images.Images[il.ImageIndex], x, e.Bounds.Y + (e.Bounds.Height - images.ImageSize.Height) / 2); x += images.ImageSize.Width + 4; }
            TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.DrawFocusRectangle();
        }
    }

    // The image list box's items: each added value is held as an ImageListBoxItem with its image index.
    public class ImageListBoxItemCollection
    {
        private readonly ListBox.ObjectCollection _items;
        public ImageListBoxItemCollection(ListBox.ObjectCollection items) { _items = items; }
        public int Count => _items.Count;
        public object this[int index] => _items[index];
        public int Add(object value) => _items.Add(value as ImageListBoxItem ?? new ImageListBoxItem(value));
        public int Add(object value, int imageIndex) => _items.Add(new ImageListBoxItem(value, imageIndex));
        public void Clear() => _items.Clear();
    }
}
