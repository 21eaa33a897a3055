// Stands in for DevExpress (DevExpress.XtraEditors.Repository, .Registrator, .ViewInfo, .Drawing): the settings object behind each editor,
// the registry that ties an editor name to its editor, settings, view info and painter types, and the view info/painter pair that draws a cell.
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
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings; grids and tree lists keep one per column and create editors from it (CreateEditor).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        // Designer code brackets every editor's settings with BeginInit/EndInit.
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        private bool _readOnly;
        private int _lock;
        public RepositoryItem() { }
        public virtual string EditorTypeName => "BaseEdit";
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public BaseEdit OwnerEdit { get; private set; }
        protected internal virtual void SetOwnerEdit(BaseEdit edit) { OwnerEdit = edit; }
        public virtual bool ReadOnly { get => _readOnly; set { _readOnly = value; OnPropertiesChanged(); } }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public DefaultBoolean AllowNullInput { get; set; }
        public string NullText { get; set; } = "";
        public BorderStyles BorderStyle { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public event EventHandler PropertiesChanged;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event CancelEventHandler Validating;

        public void BeginUpdate() => _lock++;
        public void EndUpdate() { if (--_lock == 0) OnPropertiesChanged(); }
        protected virtual void OnPropertiesChanged() { if (_lock == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty); }

        protected internal virtual void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);
        protected internal virtual void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);
        protected internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        protected internal void RaiseKeyUp(object sender, KeyEventArgs e) => KeyUp?.Invoke(sender, e);
        protected internal void RaiseKeyPress(object sender, KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
        protected internal void RaiseClick(object sender, EventArgs e) => Click?.Invoke(sender, e);
        protected internal void RaiseDoubleClick(object sender, EventArgs e) => DoubleClick?.Invoke(sender, e);
        protected internal void RaiseEnter(object sender, EventArgs e) => Enter?.Invoke(sender, e);
        protected internal void RaiseLeave(object sender, EventArgs e) => Leave?.Invoke(sender, e);
        protected internal void RaiseValidating(object sender, CancelEventArgs e) => Validating?.Invoke(sender, e);

        /// <summary>The text shown for a value: the DisplayFormat (NullText for null), then CustomDisplayText.</summary>
        public virtual string GetDisplayText(object editValue) => GetDisplayText(DisplayFormat, editValue);
        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            var text = editValue == null || editValue is DBNull ? NullText : (format ?? DisplayFormat).GetDisplayText(editValue);
            var e = new CustomDisplayTextEventArgs(editValue, text);
            CustomDisplayText?.Invoke(OwnerEdit ?? (object)this, e);
            return e.DisplayText;
        }
        public virtual string GetEditText(object editValue) => editValue == null || editValue is DBNull ? "" : EditFormat.GetDisplayText(editValue);

        /// <summary>Creates the editor registered for EditorTypeName (a BaseEdit for an unknown name) and gives it a copy of these settings.</summary>
        public virtual BaseEdit CreateEditor()
        {
            var info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            var edit = info?.EditorType != null && info.EditorType.GetConstructor(Type.EmptyTypes) != null ? (BaseEdit)Activator.CreateInstance(info.EditorType) : new BaseEdit();
            if (edit.Properties.GetType().IsInstanceOfType(this)) edit.Properties.Assign(this);
            return edit;
        }
        public virtual BaseEditViewInfo CreateViewInfo()
        {
            var t = EditorRegistrationInfo.Default.Editors[EditorTypeName]?.ViewInfoType;
            return t != null ? (BaseEditViewInfo)Activator.CreateInstance(t, this) : new BaseEditViewInfo(this);
        }
        public virtual BaseEditPainter CreatePainter() => EditorRegistrationInfo.Default.Editors[EditorTypeName]?.Painter ?? BaseEditPainter.Default;

        /// <summary>Copies another item's settings and event handlers into this one.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            BeginUpdate();
            try
            {
                _readOnly = item._readOnly; Enabled = item.Enabled; Visible = item.Visible; AutoHeight = item.AutoHeight; AllowFocused = item.AllowFocused;
                AllowNullInput = item.AllowNullInput; NullText = item.NullText; BorderStyle = item.BorderStyle; Name = item.Name; Tag = item.Tag;
                DisplayFormat.Assign(item.DisplayFormat); EditFormat.Assign(item.EditFormat);
                Appearance.Assign(item.Appearance);
                EditValueChanged = item.EditValueChanged; EditValueChanging = item.EditValueChanging; KeyDown = item.KeyDown; KeyUp = item.KeyUp;
                KeyPress = item.KeyPress; Click = item.Click; DoubleClick = item.DoubleClick; Enter = item.Enter; Leave = item.Leave;
                CustomDisplayText = item.CustomDisplayText; Validating = item.Validating;
            }
            finally { EndUpdate(); }
        }
    }

    /// <summary>Settings of a TextEdit.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public override string EditorTypeName => "TextEdit";
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public virtual TextEditStyles TextEditStyle { get; set; }
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask) && editValue != null && !(editValue is DBNull) && (format == null || format.IsEmpty || format == DisplayFormat))
                format = new FormatInfo { FormatType = FormatType.Custom, FormatString = Mask.EditMask };
            return base.GetDisplayText(format, editValue);
        }
        public override BaseEdit CreateEditor() => EditorRegistrationInfo.Default.Editors[EditorTypeName] != null ? base.CreateEditor() : Init(new TextEdit());
        private BaseEdit Init(TextEdit e) { e.Properties.Assign(this); return e; }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit t)
            {
                Mask.Assign(t.Mask); MaxLength = t.MaxLength; UseSystemPasswordChar = t.UseSystemPasswordChar;
                ValidateOnEnterKey = t.ValidateOnEnterKey; TextEditStyle = t.TextEditStyle;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>Ties an editor name to its editor, settings and view info types and its painter.</summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible)
        { Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType; Painter = painter; DesignTimeVisible = designTimeVisible; }
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible) { Image = image; }
        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
        public Type ViewInfoType { get; }
        public BaseEditPainter Painter { get; }
        public bool DesignTimeVisible { get; }
        public Image Image { get; }
        public RepositoryItem CreateRepositoryItem() => PropertiesType != null ? (RepositoryItem)Activator.CreateInstance(PropertiesType) : null;
    }
    public class EditorClassInfoCollection : System.Collections.ObjectModel.KeyedCollection<string, EditorClassInfo>
    {
        protected override string GetKeyForItem(EditorClassInfo item) => item.Name;
        public new EditorClassInfo this[string name] => name != null && Contains(name) ? base[name] : null;
    }
    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public interface IHeightAdaptable { int CalcHeight(GraphicsCache cache, int width); }

    /// <summary>What an editor (or a grid cell) needs to be drawn: bounds, value, appearance, focus.</summary>
    public class BaseEditViewInfo
    {
        private object _editValue;
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }
        public RepositoryItem Item { get; }
        public BaseEdit OwnerEdit { get; set; }
        public Rectangle Bounds { get; set; }
        public Rectangle ClientRect { get; protected set; }
        public Rectangle ContentRect { get; protected set; }
        public Rectangle FocusRect { get; protected set; }
        public bool Focused { get; set; }
        public AppearanceObject PaintAppearance { get; } = new AppearanceObject();
        public object EditValue { get => _editValue; set { _editValue = value; OnEditValueChanged(); } }
        public virtual string DisplayText => Item.GetDisplayText(EditValue);
        public virtual bool IsSupportFastViewInfo => true;
        public virtual bool AllowDrawContent => true;
        public virtual bool IsRequiredUpdateOnMouseMove => false;
        public virtual bool AllowAnimation => false;
        public virtual bool DefaultAllowDrawFocusRect => false;
        public bool AllowDrawFocusRect => DefaultAllowDrawFocusRect;
        public virtual bool DrawFocusRect => Focused;
        public virtual bool FillBackground => true;
        protected virtual void OnEditValueChanged() { }
        public virtual void Reset() { _editValue = null; PaintAppearance.Reset(); }
        public virtual void Clear() { ClientRect = ContentRect = FocusRect = Rectangle.Empty; }
        protected virtual void UpdateFromEditor() { if (OwnerEdit != null) { EditValue = OwnerEdit.EditValue; Focused = OwnerEdit.Focused; } }
        public virtual void Offset(int x, int y)
        {
            Bounds = Offset(Bounds, x, y); ClientRect = Offset(ClientRect, x, y); ContentRect = Offset(ContentRect, x, y); FocusRect = Offset(FocusRect, x, y);
        }
        private static Rectangle Offset(Rectangle r, int x, int y) { if (!r.IsEmpty) r.Offset(x, y); return r; }
        protected virtual void CalcContentRect(Rectangle bounds) { ClientRect = bounds; ContentRect = bounds; FocusRect = bounds; }
        /// <summary>Takes the appearance from the item and lays out the rectangles within Bounds.</summary>
        public virtual void CalcViewInfo(Graphics g)
        {
            PaintAppearance.Assign(Item.Appearance);
            if (OwnerEdit != null && !PaintAppearance.Options.UseFont) PaintAppearance.Font = OwnerEdit.Font;
            CalcContentRect(Bounds);
        }
    }
    public class TextEditViewInfo : BaseEditViewInfo
    {
        public TextEditViewInfo(RepositoryItem item) : base(item) { }
        public virtual Rectangle MaskBoxRect => ContentRect;
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class ControlGraphicsInfoArgs : ObjectInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds) : base(cache) { ViewInfo = viewInfo; Bounds = bounds; }
        public BaseEditViewInfo ViewInfo { get; }
    }

    /// <summary>Draws an editor or cell from its view info: background, content (the display text), focus rectangle.</summary>
    public class BaseEditPainter
    {
        internal static readonly BaseEditPainter Default = new BaseEditPainter();
        public virtual void Draw(ControlGraphicsInfoArgs info)
        {
            DrawBackground(info);
            if (info.ViewInfo.AllowDrawContent) DrawContent(info);
            DrawFocusRect(info);
        }
        protected virtual void DrawBackground(ControlGraphicsInfoArgs info)
        {
            if (info.ViewInfo.FillBackground && info.ViewInfo.PaintAppearance.Options.UseBackColor) info.ViewInfo.PaintAppearance.FillRectangle(info.Cache, info.Bounds);
        }
        protected virtual void DrawContent(ControlGraphicsInfoArgs info) =>
            info.ViewInfo.PaintAppearance.DrawString(info.Cache, info.ViewInfo.DisplayText, info.ViewInfo.ContentRect.IsEmpty ? info.Bounds : info.ViewInfo.ContentRect);
        protected virtual void DrawFocusRect(ControlGraphicsInfoArgs info)
        {
            if (info.ViewInfo.DrawFocusRect && !info.ViewInfo.FocusRect.IsEmpty) ControlPaint.DrawFocusRectangle(info.Graphics, info.ViewInfo.FocusRect);
        }
        protected void DrawRectangle(ControlGraphicsInfoArgs info, Brush brush, Rectangle rect, int width)
        {
            info.Graphics.FillRectangle(brush, rect.X, rect.Y, rect.Width, width);
            info.Graphics.FillRectangle(brush, rect.X, rect.Bottom - width, rect.Width, width);
            info.Graphics.FillRectangle(brush, rect.X, rect.Y, width, rect.Height);
            info.Graphics.FillRectangle(brush, rect.Right - width, rect.Y, width, rect.Height);
        }
    }
    public class TextEditPainter : BaseEditPainter { }
}
