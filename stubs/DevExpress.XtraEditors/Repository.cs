// Stands in for DevExpress (DevExpress.XtraEditors.Repository): the settings of the button, popup, combo, lookup,
// date/time, numeric, check, memo, picture, radio and progress editors. Each CreateEditor builds its editor with a
// copy of these settings; Assign copies the settings and handlers declared at each level.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Repository
{
    internal static class RepositoryCopy
    {
        /// <summary>Copies the public settable properties, collections with an Assign method and event handlers declared on one type level.</summary>
        public static void Declared(object target, object source, Type level)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            foreach (var p in level.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                if (!p.CanRead || p.GetIndexParameters().Length > 0) continue;
                if (p.CanWrite && p.GetSetMethod() != null) { p.SetValue(target, p.GetValue(source)); continue; }
                var value = p.GetValue(target);
                var assign = value?.GetType().GetMethod("Assign", new[] { p.PropertyType });
                if (assign != null) assign.Invoke(value, new[] { p.GetValue(source) });
            }
            foreach (var f in level.GetFields(all))
                if (typeof(Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(target, f.GetValue(source));
        }
        public static BaseEdit Init(BaseEdit edit, RepositoryItem source) { edit.Properties.Assign(source); return edit; }
        public static bool Registered(string name) => EditorRegistrationInfo.Default.Editors[name] != null;
    }

    /// <summary>Settings of a ButtonEdit: its buttons and their click events.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit, ISupportInitialize
    {
        private bool _loading;
        public RepositoryItemButtonEdit()
        {
            Buttons.CollectionChanged += (s, e) => { if (_loading && e.Action == CollectionChangeAction.Add) DropDefaults(e.Element); OnPropertiesChanged(); };
            CreateDefaultButton();
        }
        public override string EditorTypeName => "ButtonEdit";
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        protected virtual void CreateDefaultButton() => Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
        // Designer code lists every button, the default ones included: between BeginInit and EndInit the first added button replaces the defaults.
        private List<EditorButton> _defaults;
        public virtual void BeginInit() { _loading = true; _defaults = Buttons.ToList(); }
        public virtual void EndInit() { _loading = false; _defaults = null; OnPropertiesChanged(); }
        private void DropDefaults(object added)
        {
            if (_defaults == null || _defaults.Contains(added)) return;
            var d = _defaults; _defaults = null;
            foreach (var b in d) Buttons.Remove(b);
        }
        protected internal virtual void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
        protected internal virtual void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new ButtonEdit(), this);
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemButtonEdit) RepositoryCopy.Declared(this, item, typeof(RepositoryItemButtonEdit));
        }
    }

    /// <summary>Settings of the editors with a dropdown.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public override string EditorTypeName => "PopupBaseEdit";
        protected override void CreateDefaultButton() => Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public int PopupWidth { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        protected internal void RaiseQueryPopUp(object sender, CancelEventArgs e) => QueryPopUp?.Invoke(sender, e);
        protected internal void RaisePopup(object sender, EventArgs e) => Popup?.Invoke(sender, e);
        protected internal void RaiseCloseUp(object sender, CloseUpEventArgs e) => CloseUp?.Invoke(sender, e);
        protected internal void RaiseClosed(object sender, ClosedEventArgs e) => Closed?.Invoke(sender, e);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemPopupBase) RepositoryCopy.Declared(this, item, typeof(RepositoryItemPopupBase)); }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public override string EditorTypeName => "ComboBoxEdit";
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public bool AutoComplete { get; set; } = true;
        public bool Sorted { get; set; }
        public event EventHandler SelectedIndexChanged;
        protected internal void RaiseSelectedIndexChanged(object sender, EventArgs e) => SelectedIndexChanged?.Invoke(sender, e);
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new ComboBoxEdit(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemComboBox) RepositoryCopy.Declared(this, item, typeof(RepositoryItemComboBox)); }
    }

    public class ImageComboBoxItemCollection : System.Collections.ObjectModel.Collection<ImageComboBoxItem>
    {
        public void AddRange(ImageComboBoxItem[] items) { foreach (var i in items) Add(i); }
        public void Add(string description, object value, int imageIndex) => Add(new ImageComboBoxItem(description, value, imageIndex));
        public ImageComboBoxItem GetItem(object value) => this.FirstOrDefault(i => Equals(i.Value, value) || (i.Value != null && value != null && i.Value.ToString() == value.ToString() && i.Value.GetType().IsEnum != value.GetType().IsEnum));
        public virtual void Assign(ImageComboBoxItemCollection source) { Clear(); foreach (var i in source) Add(i); }
    }

    /// <summary>A combo whose items pair a value with a description and an image; the edit value is the item's Value.</summary>
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public override string EditorTypeName => "ImageComboBoxEdit";
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            var item = Items.GetItem(editValue);
            return item != null ? item.Description : base.GetDisplayText(format, editValue);
        }
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new ImageComboBoxEdit(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemImageComboBox) RepositoryCopy.Declared(this, item, typeof(RepositoryItemImageComboBox)); }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { CheckState = checkState; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Description ?? Convert.ToString(Value);
    }
    public class CheckedListBoxItemCollection : System.Collections.ObjectModel.Collection<CheckedListBoxItem>
    {
        public void Add(object value) => Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        public void Add(object value, string description) => Add(new CheckedListBoxItem(value, description));
        public void Add(object value, bool isChecked) => Add(new CheckedListBoxItem(value, isChecked));
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) Add(i); }
        public virtual void Assign(CheckedListBoxItemCollection source) { Clear(); foreach (var i in source) Add(i); }
    }

    /// <summary>A combo with a checked list: the edit value is the checked values joined by SeparatorChar.</summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "CheckedComboBoxEdit";
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new CheckedComboBoxEdit(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemCheckedComboBoxEdit) RepositoryCopy.Declared(this, item, typeof(RepositoryItemCheckedComboBoxEdit)); }
    }

    public class LookUpColumnInfoCollection : System.Collections.ObjectModel.Collection<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
        public virtual void Assign(LookUpColumnInfoCollection source) { Clear(); foreach (var c in source) Add(c); }
    }

    /// <summary>A lookup: the edit value is a row's ValueMember, the text its DisplayMember (rows of DataSource).</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object _dataSource;
        private string _displayMember = "", _valueMember = "";
        public object DataSource { get => _dataSource; set { if (_dataSource == value) return; _dataSource = value; OnDataSourceChanged(this, EventArgs.Empty); } }
        public string DisplayMember { get => _displayMember; set { _displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get => _valueMember; set { _valueMember = value ?? ""; OnPropertiesChanged(); } }
        public int DropDownRows { get; set; } = 7;
        public event EventHandler DataSourceChanged;
        protected virtual void OnDataSourceChanged(object sender, EventArgs e) { DataSourceChanged?.Invoke(this, e); OnPropertiesChanged(); }
        public IList Rows => _dataSource == null ? (IList)Array.Empty<object>() : ListBindingHelper.GetList(_dataSource) as IList ?? ((IEnumerable)ListBindingHelper.GetList(_dataSource)).Cast<object>().ToList();
        public object GetRowValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var pd = ListBindingHelper.GetListItemProperties(_dataSource).Find(member, true) ?? TypeDescriptor.GetProperties(row).Find(member, true);
            return pd?.GetValue(row);
        }
        public object GetRowByKeyValue(object value)
        {
            if (value == null || value is DBNull) return null;
            foreach (var row in Rows) { var v = GetRowValue(row, ValueMember); if (Equals(v, value) || (v != null && v.ToString() == value.ToString())) return row; }
            return null;
        }
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            var row = GetRowByKeyValue(editValue);
            return base.GetDisplayText(format, row != null ? GetRowValue(row, DisplayMember) : editValue);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemLookUpEditBase l) { _dataSource = l._dataSource; _displayMember = l._displayMember; _valueMember = l._valueMember; DropDownRows = l.DropDownRows; }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName => "LookUpEdit";
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new LookUpEdit(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemLookUpEdit) RepositoryCopy.Declared(this, item, typeof(RepositoryItemLookUpEdit)); }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "PopupContainerEdit";
        public PopupContainerControl PopupControl { get; set; }
        public event QueryResultValueEventHandler QueryResultValue;
        protected internal void RaiseQueryResultValue(object sender, QueryResultValueEventArgs e) => QueryResultValue?.Invoke(sender, e);
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new PopupContainerEdit(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemPopupContainerEdit) RepositoryCopy.Declared(this, item, typeof(RepositoryItemPopupContainerEdit)); }
    }

    /// <summary>A date editor: DateTime values shown in the short date format (or the mask when it is the display format).</summary>
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { DisplayFormat.FormatType = EditFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = EditFormat.FormatString = "d"; }
        public override string EditorTypeName => "DateEdit";
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new DateEdit(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemDateEdit) RepositoryCopy.Declared(this, item, typeof(RepositoryItemDateEdit)); }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit() { DisplayFormat.FormatType = EditFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = EditFormat.FormatString = "T"; }
        public override string EditorTypeName => "TimeEdit";
        protected override void CreateDefaultButton() { }
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new TimeEdit(), this);
    }

    /// <summary>Numeric settings: decimal values limited by MinValue/MaxValue (when they differ) and rounded to Precision.</summary>
    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "CalcEdit";
        public int Precision { get; set; } = 6;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public bool IsFloatValue { get; set; } = true;
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new CalcEdit(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemCalcEdit) RepositoryCopy.Declared(this, item, typeof(RepositoryItemCalcEdit)); }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName => "SpinEdit";
        protected override void CreateDefaultButton() => Buttons.Add(new EditorButton(ButtonPredefines.SpinUp));
        public decimal Increment { get; set; } = 1;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public bool IsFloatValue { get; set; } = true;
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new SpinEdit(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemSpinEdit) RepositoryCopy.Declared(this, item, typeof(RepositoryItemSpinEdit)); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public override string EditorTypeName => "MemoEdit";
        public bool WordWrap { get; set; } = true;
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new MemoEdit(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemMemoEdit) RepositoryCopy.Declared(this, item, typeof(RepositoryItemMemoEdit)); }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "MemoExEdit";
        protected override void CreateDefaultButton() => Buttons.Add(new EditorButton(ButtonPredefines.DropDown));
        public bool WordWrap { get; set; } = true;
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Both;
        public bool ShowIcon { get; set; } = true;
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new MemoExEdit(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemMemoExEdit) RepositoryCopy.Declared(this, item, typeof(RepositoryItemMemoExEdit)); }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName => "HyperLinkEdit";
        protected override void CreateDefaultButton() { }
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new HyperLinkEdit(), this);
    }

    /// <summary>A check box: the edit value is ValueChecked/ValueUnchecked/ValueGrayed.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        private string _caption = "Check";
        public override string EditorTypeName => "CheckEdit";
        public string Caption { get => _caption; set { _caption = value ?? ""; OnPropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public StyleIndeterminate NullStyle { get; set; } = StyleIndeterminate.Grayed;
        public HorzAlignment GlyphAlignment { get; set; }
        public event EventHandler CheckedChanged;
        protected internal void RaiseCheckedChanged(object sender, EventArgs e) => CheckedChanged?.Invoke(sender, e);
        public CheckState GetCheckState(object value) =>
            Equals(value, ValueChecked) ? CheckState.Checked : Equals(value, ValueUnchecked) ? CheckState.Unchecked :
            value is bool b ? (b ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
        public object GetValue(CheckState state) => state == CheckState.Checked ? ValueChecked : state == CheckState.Unchecked ? ValueUnchecked : ValueGrayed;
        public override string GetDisplayText(FormatInfo format, object editValue) => GetCheckState(editValue).ToString();
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new CheckEdit(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemCheckEdit) RepositoryCopy.Declared(this, item, typeof(RepositoryItemCheckEdit)); }
    }

    public class RadioGroupItemCollection : System.Collections.ObjectModel.Collection<RadioGroupItem>
    {
        public event CollectionChangeEventHandler CollectionChanged;
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
        public int GetItemIndexByValue(object value) { for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i; return -1; }
        public virtual void Assign(RadioGroupItemCollection source) { Clear(); foreach (var i in source) Add(i); }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, item)); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, null)); }
        protected override void ClearItems() { base.ClearItems(); CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null)); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public override string EditorTypeName => "RadioGroup";
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public RadioGroupItemsLayout ItemsLayout { get; set; }
        public event EventHandler SelectedIndexChanged;
        protected internal void RaiseSelectedIndexChanged(object sender, EventArgs e) => SelectedIndexChanged?.Invoke(sender, e);
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            int i = Items.GetItemIndexByValue(editValue);
            return i >= 0 ? Items[i].Description : base.GetDisplayText(format, editValue);
        }
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new RadioGroup(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemRadioGroup) RepositoryCopy.Declared(this, item, typeof(RepositoryItemRadioGroup)); }
    }

    /// <summary>A picture: the edit value is an Image or its bytes.</summary>
    public class RepositoryItemPictureEdit : RepositoryItem, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public override string EditorTypeName => "PictureEdit";
        public PictureSizeMode SizeMode { get; set; }
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public int ZoomPercent { get; set; } = 100;
        public DevExpress.Utils.DefaultBoolean AllowZoom { get; set; }
        public bool ShowMenu { get; set; } = true;
        public override string GetDisplayText(FormatInfo format, object editValue) => editValue == null || editValue is DBNull ? NullText : "";
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new PictureEdit(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemPictureEdit) RepositoryCopy.Declared(this, item, typeof(RepositoryItemPictureEdit)); }
    }

    /// <summary>An image in a cell with a dropdown that shows it.</summary>
    public class RepositoryItemImageEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "ImageEdit";
        public PictureSizeMode SizeMode { get; set; }
        public override string GetDisplayText(FormatInfo format, object editValue) => editValue == null || editValue is DBNull ? NullText : "";
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new ImageEdit(), this);
    }

    public class RepositoryItemProgressBar : RepositoryItem, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public override string EditorTypeName => "ProgressBarControl";
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public override string GetDisplayText(FormatInfo format, object editValue) => ShowTitle ? base.GetDisplayText(format, editValue) : "";
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new ProgressBarControl(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemProgressBar) RepositoryCopy.Declared(this, item, typeof(RepositoryItemProgressBar)); }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public override string EditorTypeName => "MarqueeProgressBarControl";
        public bool ShowTitle { get; set; }
        public bool Stopped { get; set; }
        public override BaseEdit CreateEditor() => RepositoryCopy.Registered(EditorTypeName) ? base.CreateEditor() : RepositoryCopy.Init(new MarqueeProgressBarControl(), this);
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemMarqueeProgressBar) RepositoryCopy.Declared(this, item, typeof(RepositoryItemMarqueeProgressBar)); }
    }
}
