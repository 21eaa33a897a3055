// Stands in for DevExpress (DevExpress.XtraEditors roots): BaseControl, XtraUserControl, XtraForm, XtraMessageBox, SimpleButton,
// BaseEdit and TextEdit on plain WinForms. An editor keeps its settings in Properties (a RepositoryItem, created from the
// registration of its EditorTypeName or by CreateRepositoryItem), holds EditValue, shows its display text and raises
// EditValueChanging (cancelable) and EditValueChanged on itself and on its Properties.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public class ComponentBase : Component { }

    /// <summary>Base of the editor controls: tool tips and look and feel.</summary>
    public class BaseControl : Control
    {
        private readonly ToolTip _tip = new ToolTip();
        private string _toolTip = "";
        private SuperToolTip _superTip;
        public BaseControl() { }
        public virtual UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public virtual IStyleController StyleController { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public bool ShowToolTips { get; set; } = true;
        public ToolTipIconType ToolTipIconType { get; set; }
        public virtual string ToolTip { get => _toolTip; set { _toolTip = value ?? ""; UpdateTip(); } }
        public virtual SuperToolTip SuperTip { get => _superTip; set { _superTip = value; UpdateTip(); } }
        private void UpdateTip()
        {
            var text = _superTip != null && !_superTip.IsEmpty ? _superTip.ToString() : _toolTip;
            if (ToolTipController != null) ToolTipController.SetToolTip(this, text); else _tip.SetToolTip(this, ShowToolTips ? text : null);
        }
        protected override void Dispose(bool disposing) { if (disposing) _tip.Dispose(); base.Dispose(disposing); }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { }
        public virtual UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class FormIconOptions
    {
        private readonly Form _form;
        internal FormIconOptions(Form form) { _form = form; }
        public Icon Icon { get => _form.Icon; set => _form.Icon = value; }
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public bool ShowIcon { get => _form.ShowIcon; set => _form.ShowIcon = value; }
    }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }
        public virtual UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; }
    }

    public enum BaseButtonPaintStyle { Default, Light }
    /// <summary>A push button.</summary>
    public class BaseButton : Button
    {
        public BaseButton() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public virtual UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public IStyleController StyleController { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        public BaseButtonPaintStyle PaintStyle { get; set; }
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public bool ShowToolTips { get; set; } = true;
        public string ToolTip { get => _tip.GetToolTip(this); set => _tip.SetToolTip(this, value); }
        public SuperToolTip SuperTip { get => _super; set { _super = value; _tip.SetToolTip(this, value?.ToString()); } }
        public ToolTipController ToolTipController { get; set; }
        private SuperToolTip _super;
        private readonly ToolTip _tip = new ToolTip();
        protected override void Dispose(bool disposing) { if (disposing) _tip.Dispose(); base.Dispose(disposing); }
    }
    public class SimpleButtonImageOptions : ImageOptions
    {
        private readonly SimpleButton _owner;
        internal SimpleButtonImageOptions(SimpleButton owner) { _owner = owner; }
        public new Image Image { get => _owner.Image; set => _owner.Image = value; }
    }
    /// <summary>A push button (also the buttons of XtraMessageBox).</summary>
    public class SimpleButton : BaseButton
    {
        public SimpleButton() { ImageOptions = new SimpleButtonImageOptions(this); }
        public SimpleButtonImageOptions ImageOptions { get; }
        public ImageLocation ImageLocation { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
    }

    /// <summary>Settings of an XtraMessageBox.Show call.</summary>
    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs() { }
        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons = null, Icon icon = null, int defaultButtonIndex = 0)
        { Owner = owner; Text = text; Caption = caption; Buttons = buttons; Icon = icon; DefaultButtonIndex = defaultButtonIndex; }
        public UserLookAndFeel LookAndFeel { get; set; }
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public Icon Icon { get; set; }
        public int DefaultButtonIndex { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public event EventHandler<XtraMessageShowingArgs> Showing;
        internal void RaiseShowing(XtraMessageShowingArgs e) => Showing?.Invoke(this, e);
    }
    public class XtraMessageShowingArgs : EventArgs
    {
        public XtraMessageShowingArgs(Form form, Dictionary<DialogResult, SimpleButton> buttons) { Form = form; Buttons = buttons; }
        public Form Form { get; }
        public Dictionary<DialogResult, SimpleButton> Buttons { get; }
    }

    /// <summary>Message box: the plain overloads show a WinForms MessageBox and return its answer; the XtraMessageBoxArgs overload builds a
    /// small dialog with one button per DialogResult, so that its Showing handler can relabel the buttons.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) =>
            MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) =>
            MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) =>
            MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);

        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            var buttons = args.Buttons != null && args.Buttons.Length > 0 ? args.Buttons : new[] { DialogResult.OK };
            using (var form = new Form { Text = args.Caption ?? "", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false,
                       ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(12) })
            {
                if (args.Icon != null) form.Icon = args.Icon;
                var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 1, Dock = DockStyle.Fill };
                table.Controls.Add(new Label { Text = args.Text ?? "", AutoSize = true, MaximumSize = new Size(600, 0), Margin = new Padding(0, 0, 0, 12) });
                var row = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight, Anchor = AnchorStyles.Right };
                var map = new Dictionary<DialogResult, SimpleButton>();
                foreach (var r in buttons)
                {
                    var b = new SimpleButton { Text = r.ToString(), DialogResult = r };
                    map[r] = b; row.Controls.Add(b);
                }
                table.Controls.Add(row);
                form.Controls.Add(table);
                var def = map[buttons[Math.Max(0, Math.Min(args.DefaultButtonIndex, buttons.Length - 1))]];
                form.AcceptButton = def;
                form.Shown += (s, e) => def.Focus();
                args.RaiseShowing(new XtraMessageShowingArgs(form, map));
                return args.Owner != null ? form.ShowDialog(args.Owner) : form.ShowDialog();
            }
        }
    }

    /// <summary>Base of the data editors (see the file comment).</summary>
    public class BaseEdit : BaseControl
    {
        private RepositoryItem _properties;
        private object _editValue;
        private string _errorText = "";
        private readonly ErrorProvider _error = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        public BaseEdit() { SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true); }

        public virtual string EditorTypeName => "BaseEdit";
        protected virtual RepositoryItem CreateRepositoryItem()
        {
            var info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            return info != null ? info.CreateRepositoryItem() : new RepositoryItem();
        }
        /// <summary>This editor's settings; derived editors hide it with their own typed Properties that returns (T)base.Properties.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties
        {
            get
            {
                if (_properties == null) { _properties = CreateRepositoryItem(); _properties.SetOwnerEdit(this); _properties.PropertiesChanged += (s, e) => OnPropertiesChanged(); }
                return _properties;
            }
        }
        protected virtual void OnPropertiesChanged() { UpdateDisplay(); Invalidate(); }
        public bool IsModified { get; set; }
        public virtual bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public virtual bool EditorContainsFocus => ContainsFocus;
        public BaseEditViewInfo ViewInfo { get; private set; }
        public BorderStyles BorderStyle { get => Properties.BorderStyle; set => Properties.BorderStyle = value; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event InvalidValueExceptionEventHandler InvalidValue;
        public event EventHandler Modified;

        [Bindable(true)]
        public virtual object EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value)) return;
                var e = new ChangingEventArgs(_editValue, value);
                OnEditValueChanging(e);
                if (e.Cancel) { UpdateDisplay(); return; }
                _editValue = e.NewValue;
                OnEditValueChanged();
            }
        }
        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(this, e);
            if (!e.Cancel) Properties.RaiseEditValueChanging(this, e);
        }
        protected virtual void OnEditValueChanged()
        {
            UpdateDisplay();
            Invalidate();
            // Mono leaves a removed Binding's handler attached: only bindings still in DataBindings hear the change.
            foreach (var h in EditValueChanged?.GetInvocationList() ?? new Delegate[0])
                if (!(h.Target is Binding b) || DataBindings.Cast<Binding>().Contains(b)) ((EventHandler)h)(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }
        /// <summary>Sets EditValue from the user's typing: marks the editor modified.</summary>
        protected void SetEditValueFromUser(object value)
        {
            var old = _editValue;
            EditValue = value;
            if (!Equals(old, _editValue)) { IsModified = true; Modified?.Invoke(this, EventArgs.Empty); }
        }
        protected virtual void UpdateDisplay() { }

        public virtual string DisplayText => Properties.GetDisplayText(EditValue);
        public override string Text { get => DisplayText; set => EditValue = value; }

        public string ErrorText
        {
            get => _errorText;
            set { _errorText = value ?? ""; _error.SetError(this, _errorText); if (ErrorImageOptions.Image != null) _error.Icon = Icon.FromHandle(((Bitmap)ErrorImageOptions.Image).GetHicon()); }
        }
        public ImageOptions ErrorImageOptions { get; } = new ImageOptions();
        protected internal void RaiseInvalidValue(InvalidValueExceptionEventArgs e) => InvalidValue?.Invoke(this, e);
        public virtual void SelectAll() { }
        protected virtual int PreferredHeight => Font.Height + 8;

        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); Properties.RaiseKeyDown(this, e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); Properties.RaiseKeyPress(this, e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); Properties.RaiseKeyUp(this, e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); Properties.RaiseClick(this, e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); Properties.RaiseDoubleClick(this, e); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }

        /// <summary>Paints through the registered painter and view info of this editor (the display text by default).</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var info = EditorRegistrationInfo.Default.Editors[Properties.EditorTypeName];
            var painter = info?.Painter ?? BaseEditPainter.Default;
            ViewInfo = Properties.CreateViewInfo();
            ViewInfo.OwnerEdit = this;
            ViewInfo.Bounds = ClientRectangle;
            ViewInfo.EditValue = EditValue;
            ViewInfo.Focused = Focused;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                ViewInfo.CalcViewInfo(e.Graphics);
                painter.Draw(new ControlGraphicsInfoArgs(ViewInfo, cache, ClientRectangle));
            }
        }
        protected override void Dispose(bool disposing) { if (disposing) _error.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>A single-line text editor: an inner TextBoxMaskBox edits the display text; the text typed becomes EditValue.</summary>
    public class TextEdit : BaseEdit
    {
        private TextBoxMaskBox _maskBox;
        private bool _updating;
        public TextEdit()
        {
            SetStyle(ControlStyles.UserPaint, false);
            _maskBox = CreateMaskBoxInstance();
            _maskBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            _maskBox.Dock = DockStyle.Fill;
            _maskBox.EditTextChanged += (s, e) => OnMaskBoxTextChanged();
            _maskBox.KeyDown += (s, e) => OnKeyDown(e);
            _maskBox.KeyPress += (s, e) => OnKeyPress(e);
            _maskBox.KeyUp += (s, e) => OnKeyUp(e);
            _maskBox.Click += (s, e) => OnClick(e);
            _maskBox.DoubleClick += (s, e) => OnDoubleClick(e);
            _maskBox.MouseDown += (s, e) => OnMouseDown(e);
            _maskBox.MouseUp += (s, e) => OnMouseUp(e);
            Controls.Add(_maskBox);
            Size = new Size(100, PreferredHeight);
        }
        public override string EditorTypeName => "TextEdit";
        protected override RepositoryItem CreateRepositoryItem() => EditorRegistrationInfo.Default.Editors[EditorTypeName]?.CreateRepositoryItem() ?? new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected virtual TextBoxMaskBox CreateMaskBoxInstance() => new TextBoxMaskBox(this);
        public TextBoxMaskBox MaskBox => _maskBox;
        protected override int PreferredHeight => _maskBox?.PreferredHeight ?? base.PreferredHeight;

        private void OnMaskBoxTextChanged()
        {
            if (_updating) return;
            SetEditValueFromUser(ConvertText(_maskBox.GetEditValue()));
        }
        /// <summary>The typed text as EditValue: empty text gives null when the editor allows a null value, otherwise the text.</summary>
        protected virtual object ConvertText(object value) => value is string s && s.Length == 0 && EditValue == null ? null : value;
        protected override void UpdateDisplay()
        {
            if (_maskBox == null) return;
            _updating = true;
            try
            {
                var p = Properties;
                _maskBox.ReadOnly = p.ReadOnly || p.TextEditStyle != TextEditStyles.Standard;
                _maskBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
                _maskBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
                if (p.Appearance.Options.UseBackColor) _maskBox.BackColor = p.Appearance.BackColor.A == 255 ? p.Appearance.BackColor : BackColor; // a text box paints no transparency: the editor's own colour shows
                if (p.Appearance.Options.UseForeColor) _maskBox.ForeColor = p.Appearance.ForeColor;
                if (p.Appearance.Options.UseFont) _maskBox.Font = p.Appearance.Font;
                _maskBox.TextAlign = p.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center :
                    p.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
                var text = _maskBox.Focused ? Properties.GetEditText(EditValue) : DisplayText;
                _maskBox.SetEditValue(EditValue, text, false);
            }
            finally { _updating = false; }
        }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); UpdateDisplay(); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); UpdateDisplay(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); _maskBox.Focus(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); UpdateDisplay(); }

        public override bool EditorContainsFocus => ContainsFocus;
        public string SelectedText { get => _maskBox.SelectedText; set => _maskBox.SelectedText = value; }
        public override void SelectAll() => _maskBox.SelectAll();
        public void ResetSelection() { _maskBox.SelectionLength = 0; }
        public void Select(int start, int length) => _maskBox.Select(start, length);
        public void Cut() => _maskBox.Cut();
        public void Copy() => _maskBox.Copy();
        public void Paste() => _maskBox.Paste();
        public void Undo() => _maskBox.Undo();
        public int MaxLength { get => Properties.MaxLength; set => Properties.MaxLength = value; }
    }

    // In DevExpress.XtraEditors (not .Mask): the client names it with only DevExpress.XtraEditors imported.
    /// <summary>The text box inside a TextEdit. SetEditValue shows a value, GetEditValue gives the value typed; EditTextChanged tells the owner.</summary>
    public class TextBoxMaskBox : TextBox
    {
        public TextBoxMaskBox(TextEdit ownerEdit) { OwnerEdit = ownerEdit; }
        public TextEdit OwnerEdit { get; }
        public event EventHandler EditTextChanged;
        public void RaiseEditTextChanged(EventArgs e) => EditTextChanged?.Invoke(this, e);
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); RaiseEditTextChanged(e); }
        public virtual void SetEditValue(object editValue, string displayText, bool ignoreMask) { if (Text != (displayText ?? "")) Text = displayText ?? ""; }
        public virtual object GetEditValue() => Text;
        public string MaskBoxText { get => Text; set => Text = value; }
        public string MaskBoxSelectedText { get => SelectedText; set => SelectedText = value; }
        public void MaskBoxSelectAll() => SelectAll();
    }
    /// <summary>The multi-line inner box (memo editors).</summary>
    public class RichTextBoxMaskBox : TextBoxMaskBox
    {
        public RichTextBoxMaskBox(TextEdit ownerEdit) : base(ownerEdit) { Multiline = true; AcceptsReturn = true; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan, TimeSpanAdvancingCaret }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    /// <summary>Mask settings of a text editor; UseMaskAsDisplayFormat makes the editor show its value with the EditMask as format.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool BeepOnError { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public AutoCompleteType AutoComplete { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
        public virtual void Assign(MaskProperties m)
        {
            MaskType = m.MaskType; EditMask = m.EditMask; UseMaskAsDisplayFormat = m.UseMaskAsDisplayFormat; IgnoreMaskBlank = m.IgnoreMaskBlank;
            SaveLiteral = m.SaveLiteral; BeepOnError = m.BeepOnError; ShowPlaceHolders = m.ShowPlaceHolders; PlaceHolder = m.PlaceHolder; AutoComplete = m.AutoComplete; Culture = m.Culture;
        }
    }

}
