// Stands in for DevExpress (DevExpress.XtraBars): bar items, their links, bars, popup menus and the bar manager, shown on
// WinForms ToolStrips. Each link of an item gets a ToolStripItem view; a click on it raises the item's ItemClick/ItemPress.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarStaticItemSize { None, Content, Spring }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum MenuDrawMode { Default, SmallImagesText, LargeImagesText, LargeImagesTextDescription }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ShortcutItemClickEventArgs : CancelEventArgs
    {
        public ShortcutItemClickEventArgs(BarItem item, BarShortcut shortcut) { Item = item; Shortcut = shortcut; }
        public BarItem Item { get; }
        public BarShortcut Shortcut { get; }
    }
    public delegate void ShortcutItemClickEventHandler(object sender, ShortcutItemClickEventArgs e);

    /// <summary>A key combination that runs an item.</summary>
    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);
        public BarShortcut(Keys key) { Key = key; }
        public BarShortcut(Shortcut shortcut) : this((Keys)shortcut) { }
        public Keys Key { get; }
        public override string ToString() => Key != Keys.None ? new KeysConverter().ConvertToString(Key) : "";
    }

    public class BarItemImageOptions : ImageOptions { }

    /// <summary>A command shown by its links on bars and menus; a click on any link raises ItemClick.</summary>
    public class BarItem : Component
    {
        private string _caption = "";
        private bool _enabled = true;
        private BarItemVisibility _visibility;
        private SuperToolTip _superTip;
        private BarShortcut _shortcut = BarShortcut.Empty;
        private BarItemPaintStyle _paintStyle;
        private BarManager _manager;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public BarItem() { Appearance.Changed += (s, e) => Refresh(); }
        public BarItem(BarManager manager) : this() { Manager = manager; }
        public BarItem(BarManager manager, string caption) : this(manager) { _caption = caption ?? ""; }

        public BarManager Manager
        {
            get => _manager;
            set { if (_manager == value) return; _manager?.Items.Remove(this); _manager = value; if (value != null && !value.Items.Contains(this)) value.Items.Add(this); }
        }
        internal void SetManager(BarManager manager) => _manager = manager;
        public int Id { get; set; } = -1;
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string Caption { get => _caption; set { _caption = value ?? ""; Refresh(); } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get => ImageOptions.Image; set { ImageOptions.Image = value; Refresh(); } }
        public bool Enabled { get => _enabled; set { _enabled = value; Refresh(); } }
        public BarItemVisibility Visibility { get => _visibility; set { _visibility = value; Refresh(); } }
        public SuperToolTip SuperTip { get => _superTip; set { _superTip = value; Refresh(); } }
        public BarShortcut ItemShortcut { get => _shortcut; set { _shortcut = value ?? BarShortcut.Empty; Refresh(); } }
        public BarItemPaintStyle PaintStyle { get => _paintStyle; set { _paintStyle = value; Refresh(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        private int _width;
        private BarItemLinkAlignment _alignment;
        public virtual int Width { get => _width; set { _width = value; Refresh(); } }
        public BarItemLinkAlignment Alignment { get => _alignment; set { _alignment = value; Refresh(); } }
        public BarManagerCategory Category { get; set; }
        public Guid CategoryGuid { get => Category?.Guid ?? Guid.Empty; set => Category = _manager?.Categories.FirstOrDefault(c => c.Guid == value); }
        /// <summary>The links that show this item, on every bar and menu.</summary>
        internal IEnumerable<BarItemLink> Links => Views.Select(v => v.Tag as BarItemLink).Where(l => l != null).Distinct();

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemDoubleClick;
        public event ItemClickEventHandler ItemPress;

        protected internal virtual void OnClick(BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        protected internal virtual void OnPress(BarItemLink link) => ItemPress?.Invoke(this, new ItemClickEventArgs(this, link));
        protected internal virtual void OnDoubleClick(BarItemLink link) => ItemDoubleClick?.Invoke(this, new ItemClickEventArgs(this, link));

        /// <summary>Re-applies the item's state to every view.</summary>
        public virtual void Refresh() { foreach (var v in Views.ToArray()) UpdateView(v); }

        protected virtual ToolStripItem CreateView() => new ToolStripMenuItem();
        protected internal virtual void UpdateView(ToolStripItem v)
        {
            var link = v.Tag as BarItemLink;
            v.Text = _caption;
            v.Image = _paintStyle == BarItemPaintStyle.Caption ? null : Glyph;
            v.Enabled = _enabled;
            v.Visible = _visibility != BarItemVisibility.Never && _visibility != BarItemVisibility.OnlyInCustomizing && (link?.Visible ?? true);
            v.ToolTipText = _superTip?.ToString() ?? "";
            if (Appearance.Options.UseBackColor) v.BackColor = Appearance.BackColor;
            if (Appearance.Options.UseForeColor) v.ForeColor = Appearance.ForeColor;
            v.Alignment = _alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            if (v is ToolStripMenuItem m) m.ShortcutKeyDisplayString = _shortcut.ToString();
        }

        /// <summary>Builds the view of a link and hooks its mouse events to the item's events.</summary>
        internal ToolStripItem MakeView(BarItemLink link)
        {
            var v = CreateView();
            v.Tag = link;
            v.DoubleClickEnabled = true;
            v.Click += (s, e) => OnClick(link);
            v.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) OnPress(link); };
            v.DoubleClick += (s, e) => OnDoubleClick(link);
            v.Disposed += (s, e) => Views.Remove(v);
            Views.Add(v);
            UpdateView(v);
            return v;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { foreach (var v in Views.ToArray()) v.Dispose(); _manager?.Items.Remove(this); }
            base.Dispose(disposing);
        }
        public override string ToString() => _caption;
    }

    public class BarButtonItem : BarItem
    {
        private bool _down;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }
        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }
        public bool Down { get => _down; set { _down = value; Refresh(); } }
        protected internal override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !Down;
            if (ButtonStyle == BarButtonStyle.DropDown && ActAsDropDown && DropDownControl != null)
            {
                var v = Views.FirstOrDefault(x => x.Tag == link) ?? Views.FirstOrDefault();
                var owner = v?.Owner;
                DropDownControl.ShowPopup(owner != null ? owner.PointToScreen(new Point(v.Bounds.Left, v.Bounds.Bottom)) : Cursor.Position);
                return;
            }
            base.OnClick(link);
        }
        protected internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (v is ToolStripMenuItem m) m.Checked = _down;
        }
    }

    /// <summary>A text item; on a status bar it shows as a status label.</summary>
    public class BarStaticItem : BarItem
    {
        public BarStaticItem() { }
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        public BorderStyles Border { get; set; }
        public StringAlignment TextAlignment { get; set; } = StringAlignment.Near;
        public Size Size => Views.FirstOrDefault()?.Size ?? new Size(Width, 0);
        protected override ToolStripItem CreateView() => new ToolStripStatusLabel();
        protected internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            ((ToolStripStatusLabel)v).BorderSides = Border == BorderStyles.NoBorder ? ToolStripStatusLabelBorderSides.None : ToolStripStatusLabelBorderSides.All;
            ((ToolStripStatusLabel)v).Spring = AutoSize == BarStaticItemSize.Spring;
            v.AutoSize = AutoSize != BarStaticItemSize.None || Width <= 0;
            if (!v.AutoSize) v.Width = Width;
        }
    }

    /// <summary>An item that hosts an editor built from its Edit settings; the editor's value is the item's EditValue.</summary>
    public class BarEditItem : BarItem
    {
        private object _editValue;
        private RepositoryItem _edit;
        private int _editHeight = -1;
        public BarEditItem() { Width = 100; }
        public BarEditItem(BarManager manager) : base(manager) { Width = 100; }
        public BarEditItem(BarManager manager, RepositoryItem edit) : this(manager) { _edit = edit; }
        public RepositoryItem Edit { get => _edit; set { _edit = value; foreach (var v in Views.OfType<EditHost>()) SetEditor(v); Refresh(); } }
        public object EditValue { get => _editValue; set { if (Equals(_editValue, value)) return; _editValue = value; Refresh(); EditValueChanged?.Invoke(this, EventArgs.Empty); } }
        public int EditHeight { get => _editHeight; set { _editHeight = value; Refresh(); } }
        public bool AutoFillWidth { get; set; }
        public bool AutoHideEdit { get; set; } = true;
        public bool CanOpenEdit { get; set; } = true;
        public BorderStyles Border { get; set; }
        public event EventHandler EditValueChanged;

        /// <summary>The view: a panel with the caption (and glyph) on the left and the editor filling the rest.</summary>
        private sealed class EditHost : ToolStripControlHost
        {
            public readonly Label Caption = new Label { Dock = DockStyle.Left, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
            public EditHost() : base(new Panel { Height = 20 }) { Control.Controls.Add(Caption); }
            public BaseEdit Editor;
        }
        protected override ToolStripItem CreateView() { var h = new EditHost(); SetEditor(h); return h; }
        private void SetEditor(EditHost h)
        {
            h.Editor?.Dispose();
            h.Editor = null;
            h.Caption.Click += (s, e) => OnClick(h.Tag as BarItemLink);
            h.Caption.DoubleClick += (s, e) => OnDoubleClick(h.Tag as BarItemLink);
            if (_edit == null) return;
            var edit = h.Editor = _edit.CreateEditor();
            edit.Dock = DockStyle.Fill;
            edit.EditValue = _editValue;
            edit.EditValueChanged += (s, e) => EditValue = edit.EditValue;
            edit.Click += (s, e) => OnClick(h.Tag as BarItemLink);
            edit.DoubleClick += (s, e) => OnDoubleClick(h.Tag as BarItemLink);
            h.Control.Controls.Add(edit);
            edit.BringToFront();
        }
        protected internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            var h = (EditHost)v;
            h.Caption.Text = PaintStyle == BarItemPaintStyle.Standard && h.Editor != null ? "" : Caption;
            h.Caption.Image = PaintStyle == BarItemPaintStyle.Caption ? null : Glyph;
            h.Caption.Visible = h.Caption.Text != "" || h.Caption.Image != null;
            h.Caption.ForeColor = Appearance.Options.UseForeColor ? Appearance.ForeColor : SystemColors.ControlText;
            h.Control.BackColor = Appearance.Options.UseBackColor ? Appearance.BackColor : SystemColors.Control;
            ((Panel)h.Control).BorderStyle = Border == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
            v.AutoSize = false;
            v.Size = new Size(Width > 0 ? Width : h.Editor == null ? h.Caption.PreferredWidth + 4 : 100, _editHeight > 0 ? Math.Max(_editHeight, 5) : 20);
            if (h.Editor != null && !Equals(h.Editor.EditValue, _editValue)) h.Editor.EditValue = _editValue;
        }
    }

    /// <summary>A submenu: its links show in the drop-down of each of its views.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(); ItemLinks.Changed += () => { foreach (var v in Views.OfType<ToolStripMenuItem>()) ItemLinks.Fill(v.DropDownItems); }; }
        public BarSubItem(BarManager manager, string caption) : this() { Manager = manager; Caption = caption; }
        public BarItemLinkCollection ItemLinks { get; }
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public BarItemLink InsertItem(BarItemLink beforeLink, BarItem item) => ItemLinks.Insert(beforeLink, item);
        public void RemoveLink(BarItemLink link) => ItemLinks.Remove(link);
        protected override ToolStripItem CreateView()
        {
            var m = new ToolStripMenuItem();
            ItemLinks.Fill(m.DropDownItems);
            m.DropDownOpening += (s, e) => Popup?.Invoke(this, EventArgs.Empty);
            m.DropDownClosed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            return m;
        }
        protected internal override void OnClick(BarItemLink link) { }
    }

    /// <summary>One appearance of an item on a bar or in a menu.</summary>
    public class BarItemLink
    {
        private bool _beginGroup, _visible = true;
        internal BarItemLink(BarItemLinkCollection links, BarItem item) { Links = links; Item = item; }
        public BarItem Item { get; }
        internal BarItemLinkCollection Links { get; set; }
        public bool BeginGroup { get => _beginGroup; set { if (_beginGroup == value) return; _beginGroup = value; Links?.OnChanged(); } }
        public bool Visible { get => _visible; set { _visible = value; Item.Refresh(); } }
        /// <summary>The view currently showing this link, if any.</summary>
        internal ToolStripItem View => Item.Views.LastOrDefault(v => v.Tag == this);
    }

    /// <summary>The links of a bar, menu, submenu or ribbon group, in display order.</summary>
    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> _list = new List<BarItemLink>();
        internal BarItemLinkCollection() { }
        internal event System.Action Changed;
        internal void OnChanged() => Changed?.Invoke();
        public int Count => _list.Count;
        public BarItemLink this[int index] => _list[index];
        public BarItemLink Add(BarItem item) => Insert(_list.Count, item);
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = Add(item); l.BeginGroup = beginGroup; return l; }
        public BarItemLink Insert(BarItemLink beforeLink, BarItem item) { var i = _list.IndexOf(beforeLink); return Insert(i < 0 ? _list.Count : i, item); }
        private BarItemLink Insert(int index, BarItem item)
        {
            var link = new BarItemLink(this, item);
            _list.Insert(index, link);
            OnChanged();
            return link;
        }
        public void Remove(BarItemLink link) { if (_list.Remove(link)) { link.Links = null; OnChanged(); } }
        public void Clear() { _list.Clear(); OnChanged(); }
        public IEnumerator<BarItemLink> GetEnumerator() => _list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _list.GetEnumerator();

        /// <summary>Replaces the views in target with fresh views of these links; a group start adds a separator.</summary>
        internal void Fill(ToolStripItemCollection target, int keep = 0)
        {
            var old = target.Cast<ToolStripItem>().Skip(keep).ToArray();
            foreach (var v in old) { target.Remove(v); v.Dispose(); }
            foreach (var link in _list)
            {
                if (link.BeginGroup && target.Count > keep) target.Add(new ToolStripSeparator());
                target.Add(link.Item.MakeView(link));
            }
        }
    }

    /// <summary>A group of items in the manager (Customize dialog's categories).</summary>
    public class BarManagerCategory
    {
        public BarManagerCategory() : this("", Guid.NewGuid()) { }
        public BarManagerCategory(string name) : this(name, Guid.NewGuid()) { }
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public BarManagerCategory(string name, Guid guid, bool visible) : this(name, guid) { Visible = visible; }
        public string Name { get; set; }
        public Guid Guid { get; set; }
        public bool Visible { get; set; } = true;
        internal IList<BarManagerCategory> Owner;
        internal Func<IEnumerable<BarItem>> AllItems = () => Enumerable.Empty<BarItem>();
        public int Index => Owner?.IndexOf(this) ?? -1;
        private BarItem[] Items => AllItems().Where(i => i.Category == this).ToArray();
        public int GetItemCount() => Items.Length;
        public BarItem GetItem(int index) => Items[index];
        public override string ToString() => Name;
    }

    public class BarManagerCategoryCollection : Collection<BarManagerCategory>
    {
        private readonly Func<IEnumerable<BarItem>> _items;
        public BarManagerCategoryCollection(Func<IEnumerable<BarItem>> items) { _items = items; }
        public void AddRange(BarManagerCategory[] categories) { foreach (var c in categories) Add(c); }
        protected override void InsertItem(int index, BarManagerCategory item)
        {
            base.InsertItem(index, item);
            if (item != null) { item.Owner = this; item.AllItems = _items; }
        }
    }

    public class BarItems : Collection<BarItem>
    {
        private readonly BarManager _manager;
        internal BarItems(BarManager manager) { _manager = manager; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        internal BarItem FindById(int id) => this.FirstOrDefault(i => i.Id == id);
        protected override void InsertItem(int index, BarItem item)
        {
            if (item == null || Contains(item)) return;
            base.InsertItem(index, item);
            item.SetManager(_manager);
            if (_manager != null && item.Id < 0) item.Id = _manager.MaxItemId++;
        }
        /// <summary>An item leaving the manager leaves every bar and menu too.</summary>
        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.SetManager(null);
            foreach (var link in item.Links.ToArray()) link.Links?.Remove(link);
        }
        protected override void ClearItems() { while (Count > 0) RemoveItem(Count - 1); }
    }

    public class BarOptions
    {
        internal System.Action Changed;
        private bool _drawSizeGrip;
        public bool DrawSizeGrip { get => _drawSizeGrip; set { _drawSizeGrip = value; Changed?.Invoke(); } }
    }

    /// <summary>A toolbar, main menu or status bar of a BarManager, shown as a ToolStrip docked on the manager's form.</summary>
    public class Bar
    {
        private bool _visible = true;
        private BarDockStyle _dockStyle = BarDockStyle.Top;
        public Bar() { ItemLinks = new BarItemLinkCollection(); ItemLinks.Changed += () => ItemLinks.Fill(Strip.Items); OptionsBar.Changed = ApplyOptions; }
        public Bar(BarManager manager, string name) : this() { BarName = name; Text = name; manager?.Bars.Add(this); }
        public BarManager Manager { get; internal set; }
        internal ToolStrip Strip { get; } = new ToolStrip { Stretch = true };
        internal string BarName { get; set; } = "";
        public string Text { get => Strip.Text; set => Strip.Text = value; }
        public BarItemLinkCollection ItemLinks { get; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public bool Visible { get => _visible; set { _visible = value; Strip.Visible = value; } }
        public BarDockStyle DockStyle { get => _dockStyle; set { _dockStyle = value; Place(); } }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public BarItemLink InsertItem(BarItemLink beforeLink, BarItem item) => ItemLinks.Insert(beforeLink, item);
        private void ApplyOptions() { Strip.GripStyle = ToolStripGripStyle.Hidden; if (Strip is StatusStrip s) s.SizingGrip = OptionsBar.DrawSizeGrip; }

        /// <summary>Docks the strip on the manager's form at the bar's side.</summary>
        internal void Place()
        {
            var form = Manager?.Form;
            Strip.Dock = _dockStyle switch
            {
                BarDockStyle.Left => System.Windows.Forms.DockStyle.Left, BarDockStyle.Right => System.Windows.Forms.DockStyle.Right,
                BarDockStyle.Bottom => System.Windows.Forms.DockStyle.Bottom, BarDockStyle.None => System.Windows.Forms.DockStyle.None,
                _ => System.Windows.Forms.DockStyle.Top
            };
            if (form != null && Strip.Parent != form && _dockStyle != BarDockStyle.Standalone) form.Controls.Add(Strip);
            Strip.Visible = _visible;
        }
    }

    public class Bars : Collection<Bar>
    {
        private readonly BarManager _manager;
        internal Bars(BarManager manager) { _manager = manager; }
        protected override void InsertItem(int index, Bar bar) { base.InsertItem(index, bar); bar.Manager = _manager; bar.Place(); }
        protected override void RemoveItem(int index)
        {
            var bar = this[index];
            base.RemoveItem(index);
            bar.Strip.Parent?.Controls.Remove(bar.Strip);
            if (_manager.MainMenu == bar) _manager.MainMenu = null;
            if (_manager.StatusBar == bar) _manager.StatusBar = null;
            bar.Manager = null;
        }
    }

    public class BarAndDockingControllerPropertiesBar
    {
        public bool AllowLinkLighting { get; set; } = true;
    }

    /// <summary>Look-and-feel settings shared by bar managers, ribbons and dock managers.</summary>
    public class BarAndDockingController : Component, ISupportInitialize
    {
        private int _lock;
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BarAndDockingControllerPropertiesBar PropertiesBar { get; } = new BarAndDockingControllerPropertiesBar();
        public Ribbon.RibbonAppearances AppearancesRibbon { get; } = new Ribbon.RibbonAppearances();
        public void BeginUpdate() => _lock++;
        public void EndUpdate() { if (_lock > 0 && --_lock == 0) LookAndFeel.UpdateStyleSettings(); }
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();
    }

    public class PopupMenuBase : Component
    {
    }

    /// <summary>A context menu of item links; ShowPopup raises BeforePopup and, unless cancelled, shows it at a screen point.</summary>
    public class PopupMenu : PopupMenuBase, ISupportInitialize
    {
        private readonly ContextMenuStrip _strip = new ContextMenuStrip();
        private BarManager _manager;
        public PopupMenu() { ItemLinks = new BarItemLinkCollection(); ItemLinks.Changed += () => ItemLinks.Fill(_strip.Items);
            _strip.Opened += (s, e) => Popup?.Invoke(this, EventArgs.Empty); _strip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public string Name { get; set; } = "";
        public BarManager Manager { get => _manager ?? Ribbon?.Manager; set => _manager = value; }
        public Ribbon.RibbonControl Ribbon { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public BarItemLink InsertItem(BarItemLink beforeLink, BarItem item) => ItemLinks.Insert(beforeLink, item);
        public void RemoveLink(BarItemLink link) => ItemLinks.Remove(link);
        public void ClearLinks() => ItemLinks.Clear();
        public void ShowPopup(Point screenPoint)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            _strip.Show(screenPoint);
        }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) _strip.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>Owns the bars, items and categories of a form; the bars dock on Form as ToolStrips. The layout (bar visibility,
    /// docking and links) saves to and restores from a stream, stamped with LayoutVersion.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private Control _form;
        private Bar _statusBar;
        public BarManager() { Bars = new Bars(this); Items = new BarItems(this); Categories = new BarManagerCategoryCollection(() => Items); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public Bars Bars { get; }
        public BarItems Items { get; }
        public BarManagerCategoryCollection Categories { get; }
        public int MaxItemId { get; set; }
        public string LayoutVersion { get; set; } = "";
        public BarAndDockingController Controller { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public object Images { get; set; }
        public Control Form { get => _form; set { _form = value; foreach (var b in Bars) b.Place(); } }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get => _statusBar; set { _statusBar = value; if (value != null) value.DockStyle = BarDockStyle.Bottom; } }
        public event ShortcutItemClickEventHandler ShortcutItemClick;
        public event LayoutAllowEventHandler BeforeLoadLayout;

        public BarAndDockingController GetController() => Controller ?? (Controller = new BarAndDockingController());
        /// <summary>Opens the Customize dialog listing this manager's toolbars, categories and commands.</summary>
        public void Customize()
        {
            using (var form = new Form { Text = "Customize", FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                var control = new Customization.CustomizationControl { Dock = DockStyle.Fill };
                control.Bind(this);
                form.ClientSize = control.Size;
                form.Controls.Add(control);
                form.ShowDialog(Form?.FindForm());
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() => _form?.SuspendLayout();
        public void EndUpdate() => _form?.ResumeLayout();

        public void SaveLayoutToStream(Stream stream) => SaveToStream(stream);
        public void RestoreLayoutFromStream(Stream stream) => RestoreFromStream(stream);
        public void SaveToStream(Stream stream)
        {
            var w = new BinaryWriter(stream);
            w.Write(LayoutVersion ?? "");
            w.Write(Bars.Count);
            foreach (var bar in Bars)
            {
                w.Write(bar.BarName ?? ""); w.Write(bar.Visible); w.Write((int)bar.DockStyle);
                w.Write(bar.ItemLinks.Count);
                foreach (var link in bar.ItemLinks) { w.Write(link.Item.Id); w.Write(link.BeginGroup); w.Write(link.Visible); }
            }
            w.Flush();
        }
        /// <summary>Raises BeforeLoadLayout with the stored version; unless refused, brings each stored bar back to its stored state.</summary>
        public void RestoreFromStream(Stream stream)
        {
            var r = new BinaryReader(stream);
            var version = r.ReadString();
            var e = new LayoutAllowEventArgs(version);
            BeforeLoadLayout?.Invoke(this, e);
            if (!e.Allow) return;
            for (int n = r.ReadInt32(), i = 0; i < n; i++)
            {
                string name = r.ReadString(); bool visible = r.ReadBoolean(); var dock = (BarDockStyle)r.ReadInt32();
                var links = new List<(int id, bool group, bool visible)>();
                for (int m = r.ReadInt32(), j = 0; j < m; j++) links.Add((r.ReadInt32(), r.ReadBoolean(), r.ReadBoolean()));
                var bar = Bars.FirstOrDefault(b => b.BarName == name) ?? (i < Bars.Count ? Bars[i] : null);
                if (bar == null) continue;
                bar.Visible = visible; bar.DockStyle = dock;
                if (links.Any(l => Items.FindById(l.id) == null)) continue;
                bar.ItemLinks.Clear();
                foreach (var l in links) { var link = bar.ItemLinks.Add(Items.FindById(l.id), l.group); link.Visible = l.visible; }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var b in Bars) b.Strip.Dispose();
            base.Dispose(disposing);
        }
    }
}
