// Stands in for DevExpress (DevExpress.Utils): appearance, format and option types the project calls, on plain WinForms/GDI+.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum Locations { Default, Top, Bottom, Left, Right }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum GroupStyle { Default, Title, Inherited, Light, Card }

    /// <summary>Formats a value by FormatType/FormatString (or the custom Format provider).</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }
        public bool IsEmpty => FormatType == FormatType.None && string.IsNullOrEmpty(FormatString) && Format == null;
        public virtual void Assign(FormatInfo info)
        {
            if (info == null) return;
            FormatType = info.FormatType; FormatString = info.FormatString; Format = info.Format;
        }
        public virtual string GetDisplayText(object val)
        {
            if (val == null || val is DBNull) return "";
            if (Format == null && (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString))) return Convert.ToString(val);
            var fmt = string.IsNullOrEmpty(FormatString) ? "{0}" : FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            try { return string.Format(Format, fmt, val); } catch (FormatException) { return Convert.ToString(val); }
        }
        public override string ToString() => FormatString;
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public virtual void Assign(AppearanceOptions o)
        {
            UseBackColor = o.UseBackColor; UseForeColor = o.UseForeColor; UseBorderColor = o.UseBorderColor;
            UseFont = o.UseFont; UseTextOptions = o.UseTextOptions; UseImage = o.UseImage;
        }
    }

    public class TextOptions
    {
        public static readonly TextOptions DefaultOptionsNoWrapEx = new TextOptions { WordWrap = WordWrap.NoWrap, Trimming = Trimming.EllipsisCharacter };
        public static readonly TextOptions DefaultOptionsMultiLine = new TextOptions { WordWrap = WordWrap.Wrap };
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        public virtual void Assign(TextOptions o)
        {
            HAlignment = o.HAlignment; VAlignment = o.VAlignment; WordWrap = o.WordWrap; Trimming = o.Trimming;
        }
        public StringFormat GetStringFormat()
        {
            var sf = new StringFormat();
            sf.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap == WordWrap.NoWrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            sf.Trimming = Trimming == Trimming.EllipsisCharacter ? StringTrimming.EllipsisCharacter : Trimming == Trimming.EllipsisWord ? StringTrimming.EllipsisWord : StringTrimming.Character;
            return sf;
        }
    }

    /// <summary>Colours, font and text options of a painted element; the Use* options say which are set.</summary>
    public class AppearanceObject
    {
        private Color _backColor, _backColor2, _foreColor, _borderColor;
        private Font _font;
        private Image _image;
        public AppearanceObject() { }
        public AppearanceObject(AppearanceObject source) { if (source != null) Assign(source); }
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get => _backColor; set { _backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get => _backColor2; set { _backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => _foreColor; set { _foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Color BorderColor { get => _borderColor; set { _borderColor = value; Options.UseBorderColor = true; OnChanged(); } }
        public Font Font { get => _font ?? Control.DefaultFont; set { _font = value; Options.UseFont = true; OnChanged(); } }
        public Image Image { get => _image; set { _image = value; Options.UseImage = true; OnChanged(); } }
        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleLeft;
        public HorzAlignment HAlignment => TextOptions.HAlignment;
        protected virtual void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public virtual void Assign(AppearanceObject source)
        {
            if (source == null) return;
            _backColor = source._backColor; _backColor2 = source._backColor2; _foreColor = source._foreColor;
            _borderColor = source._borderColor; _font = source._font; _image = source._image; ImageAlign = source.ImageAlign;
            Options.Assign(source.Options); TextOptions.Assign(source.TextOptions); OnChanged();
        }
        public virtual void Reset()
        {
            _backColor = _backColor2 = _foreColor = _borderColor = Color.Empty; _font = null; _image = null;
            Options.Assign(new AppearanceOptions()); TextOptions.Assign(new TextOptions()); OnChanged();
        }
        public void Combine(AppearanceObject other)
        {
            if (other == null) return;
            if (!Options.UseBackColor && other.Options.UseBackColor) BackColor = other.BackColor;
            if (!Options.UseForeColor && other.Options.UseForeColor) ForeColor = other.ForeColor;
            if (!Options.UseBorderColor && other.Options.UseBorderColor) BorderColor = other.BorderColor;
            if (!Options.UseFont && other.Options.UseFont) Font = other.Font;
        }
        public Brush GetBackBrush(GraphicsCache cache) => cache.GetSolidBrush(BackColor.IsEmpty ? SystemColors.Window : BackColor);
        public Brush GetForeBrush(GraphicsCache cache) => cache.GetSolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor);
        public Color GetForeColor() => ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor;
        public Color GetBackColor() => BackColor.IsEmpty ? SystemColors.Window : BackColor;
        public Font GetFont() => Font;
        public StringFormat GetStringFormat() => TextOptions.GetStringFormat();
        public StringFormat GetStringFormat(TextOptions defaultOptions) =>
            (Options.UseTextOptions ? TextOptions : defaultOptions ?? TextOptions).GetStringFormat();
        public void FillRectangle(GraphicsCache cache, Rectangle r) => cache.Graphics.FillRectangle(GetBackBrush(cache), r);
        public void DrawBackground(GraphicsCache cache, Rectangle r) => FillRectangle(cache, r);
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds) => DrawString(cache, text, bounds, GetStringFormat());
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds, StringFormat format) =>
            cache.Graphics.DrawString(text ?? "", Font, GetForeBrush(cache), bounds, format);
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds, Brush foreBrush) =>
            cache.Graphics.DrawString(text ?? "", Font, foreBrush, bounds, GetStringFormat());
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds, Color foreColor, StringFormat format) =>
            cache.Graphics.DrawString(text ?? "", Font, cache.GetSolidBrush(foreColor), bounds, format);
        public SizeF CalcTextSize(GraphicsCache cache, string text, int width) => cache.Graphics.MeasureString(text ?? "", Font, width);
        public Size CalcTextSizeInt(GraphicsCache cache, string text, int width) => Size.Ceiling(CalcTextSize(cache, text, width));
        public SizeF CalcTextSize(Graphics g, string text, int width) => g.MeasureString(text ?? "", Font, width);
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
        public SerializableAppearanceObject() { }
        public SerializableAppearanceObject(AppearanceObject source) : base(source) { }
    }

    /// <summary>Image settings of a button, item or editor button.</summary>
    public class ImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public object Images { get; set; }
        public int ImageIndex { get; set; } = -1;
        public DevExpress.XtraEditors.ImageLocation Location { get; set; }
        public DevExpress.XtraEditors.ImageAlignToText ImageToTextAlignment { get; set; }
        public bool HasImage => Image != null || SvgImage != null;
    }

    /// <summary>An image list component.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public void BeginInit() { }
        public void EndInit() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageCollectionImages Images => new ImageCollectionImages(_list.Images);
        private readonly ImageList _list = new ImageList();
        public Size ImageSize { get => _list.ImageSize; set => _list.ImageSize = value; }
        public void AddImage(Image image) => _list.Images.Add(image);
        public void AddImage(Image image, string key) => _list.Images.Add(key, image);
        public void Clear() => _list.Images.Clear();
        public static implicit operator ImageList(ImageCollection c) => c?._list;
    }
    // The images of an ImageCollection; Add returns the new image's index.
    public class ImageCollectionImages : System.Collections.IEnumerable
    {
        private readonly ImageList.ImageCollection _images;
        public ImageCollectionImages(ImageList.ImageCollection images) { _images = images; }
        public int Count => _images.Count;
        public Image this[int index] => _images[index];
        public Image this[string key] => _images[key];
        public int Add(Image image) { _images.Add(image); return _images.Count - 1; }
        public void Add(string key, Image image) => _images.Add(key, image);
        public void Add(string key, Icon icon) => _images.Add(key, icon);
        public void AddRange(Image[] images) => _images.AddRange(images);
        public void Clear() => _images.Clear();
        public System.Collections.IEnumerator GetEnumerator() => _images.GetEnumerator();
    }
    public class ImageCollectionStreamer { public ImageCollectionStreamer(ImageCollection owner) { } }

    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
        public KeyShortcut(Keys key) { Key = key; }
        public KeyShortcut(Shortcut shortcut) { Key = (Keys)shortcut; }
        public Keys Key { get; }
        public bool IsExist => Key != Keys.None;
        public override string ToString() => Key == Keys.None ? "" : new KeysConverter().ConvertToString(Key);
    }

    public class LayoutAllowEventArgs : EventArgs
    {
        public LayoutAllowEventArgs(string previousVersion) { PreviousVersion = previousVersion; }
        public string PreviousVersion { get; }
        public bool Allow { get; set; } = true;
    }
    public class LayoutUpgradeEventArgs : EventArgs
    {
        public LayoutUpgradeEventArgs(string previousVersion) { PreviousVersion = previousVersion; }
        public string PreviousVersion { get; }
    }
    public delegate void LayoutAllowEventHandler(object sender, LayoutAllowEventArgs e);
    public delegate void LayoutUpgradeEventHandler(object sender, LayoutUpgradeEventArgs e);
}

namespace DevExpress.Utils.Serializing
{
    public enum XtraSerializationVisibility { Hidden, Visible, Content, Collection, Reference, SimpleCollection, NameCollection }
    [AttributeUsage(AttributeTargets.Property)]
    public class XtraSerializablePropertyAttribute : Attribute
    {
        public XtraSerializablePropertyAttribute() { }
        public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility) { Visibility = visibility; }
        public XtraSerializablePropertyAttribute(bool visible, bool collection, bool useCreateItem)
        { Visibility = !visible ? XtraSerializationVisibility.Hidden : collection ? XtraSerializationVisibility.Collection : XtraSerializationVisibility.Visible; }
        public XtraSerializationVisibility Visibility { get; }
    }
}
