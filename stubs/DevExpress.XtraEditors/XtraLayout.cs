// Stands in for DevExpress (DevExpress.XtraLayout): a layout control that places the controls of its items
// at the items' designed bounds (scaled to the control's size), draws item captions, group frames and tab
// headers, and saves/restores item bounds to a stream as XML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get => Left; set => Left = Right = Top = Bottom = value; }
    }

    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    /// <summary>The items of a group (or the pages of a tabbed group); adding one makes the group its parent.</summary>
    public class BaseItemCollection : IEnumerable<BaseLayoutItem>
    {
        private readonly List<BaseLayoutItem> _items = new List<BaseLayoutItem>();
        private readonly LayoutGroup _owner;
        public BaseItemCollection(LayoutGroup owner) { _owner = owner; }
        public int Count => _items.Count;
        public BaseLayoutItem this[int index] => _items[index];
        public void Add(BaseLayoutItem item) { if (item == null || _items.Contains(item)) return; item.Parent?.ItemsOf(item)?.Remove(item); _items.Add(item); item.Parent = _owner; _owner.OnChanged(); }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BaseLayoutItem item) { if (_items.Remove(item)) { item.Parent = null; _owner.OnChanged(); } }
        public void Clear() { foreach (var i in _items.ToArray()) Remove(i); }
        public bool Contains(BaseLayoutItem item) => _items.Contains(item);
        public int IndexOf(BaseLayoutItem item) => _items.IndexOf(item);
        public IEnumerator<BaseLayoutItem> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class OptionsItemText
    {
        internal BaseLayoutItem Owner;
        private int _distance = 5;
        public int TextToControlDistance { get => _distance; set { _distance = value; Owner?.OnChanged(); } }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>An item of a layout: designed bounds inside its parent group, caption text and its options.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private Point _location;
        private Size _size, _minSize, _maxSize, _textSize;
        private SizeConstraintsType _constraints;
        private string _text = "";
        private bool _textVisible = true;
        private Locations _textLocation;
        private int _textToControlDistance = -1;
        private Utils.Padding _padding = new Utils.Padding(2), _spacing;
        private LayoutVisibility _visibility;
        public BaseLayoutItem() { AppearanceItemCaption.Changed += (s, e) => OnChanged(); }
        public string Name { get; set; } = "";
        public virtual string Text { get => _text; set { if (_text == value) return; _text = value ?? ""; OnChanged(); } }
        public string CustomizationFormText { get; set; } = "";
        public bool AllowHotTrack { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public LayoutGroup Parent { get; internal set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public Point Location { get => _location; set { if (_location == value) return; _location = value; OnChanged(); } }
        public Size Size { get => _size; set { if (_size == value) return; _size = value; OnChanged(); } }
        public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        public Rectangle Bounds => new Rectangle(Location, Size);
        public virtual Size MinSize { get => _minSize; set { if (_minSize == value) return; _minSize = value; OnChanged(); } }
        public Size MaxSize { get => _maxSize; set { if (_maxSize == value) return; _maxSize = value; OnChanged(); } }
        public SizeConstraintsType SizeConstraintsType { get => _constraints; set { if (_constraints == value) return; _constraints = value; OnChanged(); } }
        public Size TextSize { get => _textSize; set { if (_textSize == value) return; _textSize = value; OnChanged(); } }
        public bool TextVisible { get => _textVisible; set { if (_textVisible == value) return; _textVisible = value; OnChanged(); } }
        public Locations TextLocation { get => _textLocation; set { if (_textLocation == value) return; _textLocation = value; OnChanged(); } }
        /// <summary>Distance between caption and control; unset, the parent group's OptionsItemText gives it.</summary>
        public int TextToControlDistance
        {
            get => _textToControlDistance >= 0 ? _textToControlDistance : Parent?.OptionsItemText.TextToControlDistance ?? 5;
            set { _textToControlDistance = value; OnChanged(); }
        }
        public Utils.Padding Padding { get => _padding; set { _padding = value; OnChanged(); } }
        public Utils.Padding Spacing { get => _spacing; set { _spacing = value; OnChanged(); } }
        public LayoutVisibility Visibility { get => _visibility; set { if (_visibility == value) return; _visibility = value; OnChanged(); } }
        public bool Visible => _visibility != LayoutVisibility.Never && _visibility != LayoutVisibility.OnlyInCustomization;
        public LayoutControl Owner => this is LayoutGroup g && g.RootOwner != null ? g.RootOwner : Parent?.Owner;
        public virtual void BeginInit() { }
        public virtual void EndInit() { OnChanged(); }
        internal virtual BaseItemCollection ItemsOf(BaseLayoutItem child) => null;
        internal protected virtual void OnChanged() => Owner?.OnItemChanged();
        public override string ToString() => Name;
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control _control;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) { Control = control; layoutControl?.Root.Items.Add(this); }
        public Control Control { get => _control; set { if (_control == value) return; _control = value; OnChanged(); } }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class SimpleSeparator : BaseLayoutItem { }

    /// <summary>A group of items; with borders it has a frame and a caption, its items sit inside it.</summary>
    public class LayoutGroup : BaseLayoutItem
    {
        private bool _groupBordersVisible = true;
        internal LayoutControl RootOwner;
        public LayoutGroup() { Items = new BaseItemCollection(this); OptionsItemText.Owner = this; }
        public BaseItemCollection Items { get; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public bool GroupBordersVisible { get => _groupBordersVisible; set { _groupBordersVisible = value; OnChanged(); } }
        public GroupStyle GroupStyle { get; set; }
        public bool AllowCustomizeChildren { get; set; } = true;
        internal override BaseItemCollection ItemsOf(BaseLayoutItem child) => Items;
        internal virtual IEnumerable<BaseLayoutItem> Children => Items;
        public BaseLayoutItem AddItem(BaseLayoutItem item) { Items.Add(item); return item; }
        public LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Text = text, Control = control }; Items.Add(i); return i; }
    }

    public class LayoutControlGroup : LayoutGroup
    {
        public LayoutControlGroup() { }
    }

    /// <summary>Groups shown as tab pages; only the selected page's controls are visible.</summary>
    public class TabbedControlGroup : LayoutGroup
    {
        private int _selected;
        public TabbedControlGroup() { TabPages = new BaseItemCollection(this); }
        public BaseItemCollection TabPages { get; }
        public DefaultBoolean ShowTabHeader { get; set; } = DefaultBoolean.Default;
        public int SelectedTabPageIndex
        {
            get => TabPages.Count == 0 ? -1 : Math.Min(_selected, TabPages.Count - 1);
            set { if (_selected == value) return; _selected = value; OnChanged(); SelectedPageChanged?.Invoke(this, EventArgs.Empty); }
        }
        public LayoutGroup SelectedTabPage
        {
            get => SelectedTabPageIndex < 0 ? null : (LayoutGroup)TabPages[SelectedTabPageIndex];
            set { int i = TabPages.IndexOf(value); if (i >= 0) SelectedTabPageIndex = i; }
        }
        public event EventHandler SelectedPageChanged;
        internal override BaseItemCollection ItemsOf(BaseLayoutItem child) => TabPages.Contains(child) ? TabPages : Items;
        internal override IEnumerable<BaseLayoutItem> Children => TabPages;
    }

    /// <summary>Hosts controls at the bounds of the items of its Root group.</summary>
    public class LayoutControl : Control, ISupportInitialize, DevExpress.XtraEditors.IStyleController
    {
        private const int TabHeaderHeight = 22, GroupCaptionHeight = 20;
        private LayoutControlGroup _root;
        private int _init;
        private byte[] _defaultLayout;
        private readonly HashSet<Control> _hiddenByLayout = new HashSet<Control>();
        private readonly List<Action<Graphics>> _painters = new List<Action<Graphics>>();
        private readonly List<KeyValuePair<Rectangle, Action>> _tabHeaders = new List<KeyValuePair<Rectangle, Action>>();

        public LayoutControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }
        public event EventHandler Changed;
        public LayoutAppearanceCollection Appearance { get; } = new LayoutAppearanceCollection();
        AppearanceObject DevExpress.XtraEditors.IStyleController.Appearance => Appearance;
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutControlGroup Root
        {
            get => _root;
            set { if (_root != null) _root.RootOwner = null; _root = value; if (value != null) value.RootOwner = this; OnItemChanged(); }
        }
        /// <summary>All items of the layout, groups included.</summary>
        public List<BaseLayoutItem> Items { get { var l = new List<BaseLayoutItem>(); Collect(_root, l); return l; } }
        private static void Collect(BaseLayoutItem item, List<BaseLayoutItem> list)
        {
            if (item == null) return;
            list.Add(item);
            if (item is LayoutGroup g) { foreach (var c in g.Items) Collect(c, list); if (g is TabbedControlGroup t) foreach (var p in t.TabPages) Collect(p, list); }
        }
        public LayoutControlItem GetItemByControl(Control control) => Items.OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == control);
        public void BeginInit() => _init++;
        public void EndInit() { if (_init > 0) _init--; OnItemChanged(); }
        public void BeginUpdate() => BeginInit();
        public void EndUpdate() => EndInit();
        public void HideCustomizationForm() { }

        internal void OnItemChanged()
        {
            if (_init > 0) return;
            PerformLayout();
            Invalidate();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_root == null || _init > 0) return;
            _painters.Clear();
            _tabHeaders.Clear();
            var extent = Extent(_root.Items);
            float sx = extent.Width > 0 ? (float)ClientSize.Width / extent.Width : 1f;
            const float sy = 1f; // items keep their designed heights; the width is shared out
            PlaceChildren(_root.Items, ClientRectangle, sx, sy, true);
            Invalidate();
        }

        private static Size Extent(IEnumerable<BaseLayoutItem> items)
        {
            int w = 0, h = 0;
            foreach (var i in items) { w = Math.Max(w, i.Location.X + i.Size.Width); h = Math.Max(h, i.Location.Y + i.Size.Height); }
            return new Size(w, h);
        }

        private void PlaceChildren(IEnumerable<BaseLayoutItem> items, Rectangle area, float sx, float sy, bool shown)
        {
            foreach (var item in items)
            {
                var r = new Rectangle(area.X + (int)(item.Location.X * sx), area.Y + (int)(item.Location.Y * sy),
                    (int)(item.Size.Width * sx), (int)(item.Size.Height * sy));
                Place(item, r, sx, sy, shown && item.Visible);
            }
        }

        // Children of a group keep the group's designed margins around them: the group's size less its items' extent.
        private Rectangle Inner(LayoutGroup group, IEnumerable<BaseLayoutItem> children, Rectangle r, float sx, float sy, int minTop)
        {
            var ext = Extent(children);
            int mx = Math.Max(0, group.Size.Width - ext.Width), my = Math.Max(0, group.Size.Height - ext.Height);
            int left = (int)(mx / 2 * sx), bottom = Math.Min(left, (int)(my * sy) / 2), top = Math.Max((int)(my * sy) - bottom, Math.Min(minTop, (int)(my * sy)));
            return new Rectangle(r.X + left, r.Y + top, Math.Max(0, r.Width - 2 * left), Math.Max(0, r.Height - top - bottom));
        }

        private void Place(BaseLayoutItem item, Rectangle r, float sx, float sy, bool shown)
        {
            if (item is TabbedControlGroup tabs)
            {
                var pages = tabs.TabPages.ToList();
                var sel = tabs.SelectedTabPage;
                if (shown)
                {
                    bool header = tabs.ShowTabHeader != DefaultBoolean.False;
                    int x = r.X + 2;
                    if (header)
                        foreach (var p in pages)
                        {
                            var page = p;
                            int w = TextRenderer.MeasureText(p.Text ?? "", Font).Width + 16;
                            var hr = new Rectangle(x, r.Y, w, TabHeaderHeight);
                            x += w;
                            _tabHeaders.Add(new KeyValuePair<Rectangle, Action>(hr, () => tabs.SelectedTabPage = (LayoutGroup)page));
                            _painters.Add(g => { if (page == tabs.SelectedTabPage) g.FillRectangle(SystemBrushes.ControlLightLight, hr); g.DrawRectangle(SystemPens.ControlDark, hr); TextRenderer.DrawText(g, page.Text, Font, hr, ForeColor); });
                        }
                    var frame = new Rectangle(r.X, r.Y + (header ? TabHeaderHeight : 0), r.Width - 1, r.Height - (header ? TabHeaderHeight : 0) - 1);
                    _painters.Add(g => g.DrawRectangle(SystemPens.ControlDark, frame));
                }
                var pageArea = Inner(tabs, pages, r, sx, sy, TabHeaderHeight + 2);
                foreach (var p in pages)
                    Place(p, pageArea, sx, sy, shown && p == sel);
                return;
            }
            if (item is LayoutGroup group)
            {
                bool framed = group.GroupBordersVisible && group.Parent != null && !(group.Parent is TabbedControlGroup);
                if (framed && shown)
                    _painters.Add(g =>
                    {
                        g.DrawRectangle(SystemPens.ControlDark, r.X + 1, r.Y + 1, r.Width - 3, r.Height - 3);
                        if (group.TextVisible) TextRenderer.DrawText(g, group.Text, AppearanceOf(group).Font, new Rectangle(r.X + 6, r.Y + 3, r.Width - 12, GroupCaptionHeight - 4), AppearanceOf(group).GetForeColor(), TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                    });
                PlaceChildren(group.Items, Inner(group, group.Items, r, sx, sy, framed && group.TextVisible ? GroupCaptionHeight : 0), sx, sy, shown);
                return;
            }
            if (item is SimpleSeparator && shown)
            {
                _painters.Add(g => { if (r.Width >= r.Height) g.DrawLine(SystemPens.ControlDark, r.X, r.Y + r.Height / 2, r.Right, r.Y + r.Height / 2); else g.DrawLine(SystemPens.ControlDark, r.X + r.Width / 2, r.Y, r.X + r.Width / 2, r.Bottom); });
                return;
            }
            if (!(item is LayoutControlItem ci) || ci.Control == null) return;
            var pad = item.Padding;
            var inner = new Rectangle(r.X + pad.Left, r.Y + pad.Top, Math.Max(0, r.Width - pad.Left - pad.Right), Math.Max(0, r.Height - pad.Top - pad.Bottom));
            var ctl = inner;
            if (item.TextVisible)
            {
                var app = AppearanceOf(item);
                var measured = TextRenderer.MeasureText(item.Text ?? "", app.Font);
                int tw = item.TextSize.Width > 0 ? item.TextSize.Width : measured.Width;
                int th = item.TextSize.Height > 0 ? item.TextSize.Height : measured.Height;
                int d = item.TextToControlDistance;
                Rectangle label;
                switch (item.TextLocation)
                {
                    case Locations.Top: label = new Rectangle(inner.X, inner.Y, inner.Width, th); ctl = new Rectangle(inner.X, inner.Y + th + d, inner.Width, Math.Max(0, inner.Height - th - d)); break;
                    case Locations.Bottom: label = new Rectangle(inner.X, inner.Bottom - th, inner.Width, th); ctl = new Rectangle(inner.X, inner.Y, inner.Width, Math.Max(0, inner.Height - th - d)); break;
                    case Locations.Right: label = new Rectangle(inner.Right - tw, inner.Y, tw, Math.Min(inner.Height, th + 8)); ctl = new Rectangle(inner.X, inner.Y, Math.Max(0, inner.Width - tw - d), inner.Height); break;
                    default: label = new Rectangle(inner.X, inner.Y, tw, Math.Min(inner.Height, th + 8)); ctl = new Rectangle(inner.X + tw + d, inner.Y, Math.Max(0, inner.Width - tw - d), inner.Height); break;
                }
                if (shown)
                    _painters.Add(g => TextRenderer.DrawText(g, item.Text, app.Font, label, app.GetForeColor(), TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis));
            }
            var c = ci.Control;
            if (c.Parent != this) Controls.Add(c);
            c.Bounds = ctl;
            if (!shown) { if (c.Visible) { c.Visible = false; _hiddenByLayout.Add(c); } }
            else if (_hiddenByLayout.Remove(c)) c.Visible = true;
        }

        private AppearanceObject AppearanceOf(BaseLayoutItem item)
        {
            var a = new AppearanceObject(item.AppearanceItemCaption);
            a.Combine(Appearance);
            if (!a.Options.UseFont) a.Font = Font;
            if (!a.Options.UseForeColor) a.ForeColor = ForeColor;
            return a;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var p in _painters) p(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (var h in _tabHeaders.ToArray()) if (h.Key.Contains(e.Location)) { h.Value(); break; }
        }

        /// <summary>Writes each named item's bounds, visibility, caption options and selected page as XML.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            var doc = new XmlDocument();
            var rootEl = doc.AppendChild(doc.CreateElement("Layout"));
            foreach (var i in Items.Where(i => !string.IsNullOrEmpty(i.Name)))
            {
                var el = (XmlElement)rootEl.AppendChild(doc.CreateElement("Item"));
                el.SetAttribute("Name", i.Name);
                el.SetAttribute("X", i.Location.X.ToString()); el.SetAttribute("Y", i.Location.Y.ToString());
                el.SetAttribute("Width", i.Size.Width.ToString()); el.SetAttribute("Height", i.Size.Height.ToString());
                el.SetAttribute("Visibility", i.Visibility.ToString());
                el.SetAttribute("TextVisible", i.TextVisible.ToString());
                el.SetAttribute("TextLocation", i.TextLocation.ToString());
                if (i is TabbedControlGroup t) el.SetAttribute("SelectedTabPageIndex", t.SelectedTabPageIndex.ToString());
            }
            var w = XmlWriter.Create(stream, new XmlWriterSettings { CloseOutput = false });
            doc.Save(w);
            w.Flush();
        }

        /// <summary>Reads what SaveLayoutToStream wrote, from the stream's position, onto the items of the same names.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            var doc = new XmlDocument();
            doc.Load(XmlReader.Create(stream, new XmlReaderSettings { CloseInput = false }));
            var byName = Items.Where(i => !string.IsNullOrEmpty(i.Name)).GroupBy(i => i.Name).ToDictionary(g => g.Key, g => g.First());
            BeginInit();
            try
            {
                foreach (XmlElement el in doc.DocumentElement.SelectNodes("Item"))
                {
                    if (!byName.TryGetValue(el.GetAttribute("Name"), out var i)) continue;
                    i.Location = new Point(int.Parse(el.GetAttribute("X")), int.Parse(el.GetAttribute("Y")));
                    i.Size = new Size(int.Parse(el.GetAttribute("Width")), int.Parse(el.GetAttribute("Height")));
                    i.Visibility = (LayoutVisibility)Enum.Parse(typeof(LayoutVisibility), el.GetAttribute("Visibility"));
                    i.TextVisible = bool.Parse(el.GetAttribute("TextVisible"));
                    i.TextLocation = (Locations)Enum.Parse(typeof(Locations), el.GetAttribute("TextLocation"));
                    if (i is TabbedControlGroup t && el.HasAttribute("SelectedTabPageIndex")) t.SelectedTabPageIndex = int.Parse(el.GetAttribute("SelectedTabPageIndex"));
                }
            }
            finally { EndInit(); }
        }

        /// <summary>Keeps the current layout as the one RestoreDefaultLayout returns to.</summary>
        public void SetDefaultLayout()
        {
            var ms = new MemoryStream();
            SaveLayoutToStream(ms);
            _defaultLayout = ms.ToArray();
        }

        public void RestoreDefaultLayout()
        {
            if (_defaultLayout != null) RestoreLayoutFromStream(new MemoryStream(_defaultLayout));
        }
    }

    // The layout control's appearances: its own, and those of disabled items and group captions.
    public class LayoutAppearanceCollection : AppearanceObject
    {
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutGroupCaption { get; } = new AppearanceObject();
    }
}
