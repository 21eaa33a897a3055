// Stands in for DevExpress (DevExpress.XtraBars.Ribbon): the ribbon as a WinForms control - a caption row (application menu
// button, quick access toolbar, caption bar items), a tab per page holding a box per group with its item links - its status
// bar, application menu and the RibbonForm that hosts them.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, TabletOffice, OfficeUniversal, Office2019, Office365 }
    public enum RibbonCaptionAlignment { Default, Left, Center, Right }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum RibbonControlColorScheme { Default, Yellow, Blue, Orange, Green, Red, Purple }
    public enum CommandLayout { Default, Classic, Simplified }

    /// <summary>A tab of the ribbon; its groups show side by side on its tab page.</summary>
    public class RibbonPage : Component
    {
        private bool _visible = true;
        internal readonly TabPage Tab = new TabPage();
        internal readonly FlowLayoutPanel Panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
        public RibbonPage() { Tab.Controls.Add(Panel); Groups = new RibbonPageGroupCollection(this); }
        public string Name { get; set; } = "";
        public string Text { get => Tab.Text; set => Tab.Text = value; }
        public string KeyTip { get; set; } = "";
        public bool Visible { get => _visible; set { if (_visible == value) return; _visible = value; Ribbon?.UpdatePages(); } }
        public RibbonPageGroupCollection Groups { get; }
        public RibbonControl Ribbon { get; internal set; }
        internal void UpdateGroups()
        {
            Panel.Controls.Clear();
            foreach (var g in Groups) if (g.Visible) Panel.Controls.Add(g.Box);
        }
    }

    /// <summary>A box on a ribbon page holding item links.</summary>
    public class RibbonPageGroup : Component
    {
        private bool _visible = true;
        internal readonly GroupBox Box = new GroupBox { Height = 84, Padding = new Padding(2) };
        private readonly ToolStrip _strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow };
        public RibbonPageGroup()
        {
            Box.Controls.Add(_strip);
            ItemLinks = new BarItemLinkCollection();
            ItemLinks.Changed += () => { ItemLinks.Fill(_strip.Items); Box.Width = Math.Max(60, _strip.PreferredSize.Width + 8); };
        }
        public string Name { get; set; } = "";
        public string Text { get => Box.Text; set => Box.Text = value; }
        public object Tag { get; set; }
        public bool ShowCaptionButton { get; set; } = true;
        public bool Visible { get => _visible; set { _visible = value; Page?.UpdateGroups(); } }
        public RibbonPage Page { get; internal set; }
        public BarItemLinkCollection ItemLinks { get; }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        private readonly RibbonPage _page;
        internal RibbonPageGroupCollection(RibbonPage page) { _page = page; }
        protected override void InsertItem(int index, RibbonPageGroup item) { base.InsertItem(index, item); item.Page = _page; _page.UpdateGroups(); }
        protected override void RemoveItem(int index) { this[index].Page = null; base.RemoveItem(index); _page.UpdateGroups(); }
        protected override void ClearItems() { foreach (var g in this) g.Page = null; base.ClearItems(); _page.UpdateGroups(); }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        private readonly RibbonControl _ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { _ribbon = ribbon; }
        protected override void InsertItem(int index, RibbonPage item) { base.InsertItem(index, item); item.Ribbon = _ribbon; _ribbon.UpdatePages(); }
        protected override void RemoveItem(int index) { this[index].Ribbon = null; base.RemoveItem(index); _ribbon.UpdatePages(); }
        protected override void ClearItems() { foreach (var p in this) p.Ribbon = null; base.ClearItems(); _ribbon.UpdatePages(); }
    }

    /// <summary>The bar manager behind a ribbon: it owns the ribbon's items and categories.</summary>
    public class RibbonBarManager : BarManager
    {
        public RibbonBarManager(RibbonControl ribbon) { Ribbon = ribbon; }
        public RibbonControl Ribbon { get; }
    }

    public class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar(RibbonControl ribbon) { ItemLinks = new BarItemLinkCollection(); }
        public BarItemLinkCollection ItemLinks { get; }
    }

    public class RibbonHitInfo
    {
        public BarItemLink Item { get; internal set; }
        public bool InItem => Item != null;
    }

    public class RibbonEmptyAreaImageOptions : ImageOptions { public Padding ImagePadding { get; set; } }

    public class RibbonAppearances { public AppearanceObject FormCaption { get; } = new AppearanceObject(); }

    /// <summary>The ribbon: pages of groups of item links, with the quick access toolbar and the application menu button above.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly Panel _top = new Panel { Dock = DockStyle.Top, Height = 27 };
        private readonly ToolStrip _qat = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
        private readonly ToolStrip _caption = new ToolStrip { Dock = DockStyle.Right, GripStyle = ToolStripGripStyle.Hidden, AutoSize = true };
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly ToolStripDropDownButton _appButton = new ToolStripDropDownButton("\u2630") { ShowDropDownArrow = false };
        private RibbonStatusBar _statusBar;
        private bool _minimized;
        private RibbonQuickAccessToolbarLocation _toolbarLocation;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 140;
            Manager = new RibbonBarManager(this);
            Pages = new RibbonPageCollection(this);
            Toolbar = new RibbonQuickAccessToolbar(this);
            CaptionBarItemLinks = new BarItemLinkCollection();
            Toolbar.ItemLinks.Changed += () => Toolbar.ItemLinks.Fill(_qat.Items, 1);
            CaptionBarItemLinks.Changed += () => CaptionBarItemLinks.Fill(_caption.Items);
            _qat.Items.Add(_appButton);
            _appButton.Click += (s, e) => ApplicationButtonDropDownControl?.ShowPopup(_qat.PointToScreen(new Point(_appButton.Bounds.Left, _appButton.Bounds.Bottom)));
            _top.Controls.Add(_qat);
            _top.Controls.Add(_caption);
            Controls.Add(_tabs);
            Controls.Add(_top);
            _tabs.SelectedIndexChanged += (s, e) => SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            ExpandCollapseItem = new BarButtonItem { Caption = "Minimize the Ribbon" };
            ExpandCollapseItem.ItemClick += (s, e) => Minimized = !Minimized;
            SearchEditItem = new BarEditItem { Caption = "Search" };
        }

        public RibbonBarManager Manager { get; }
        public BarItems Items => Manager.Items;
        public BarManagerCategoryCollection Categories => Manager.Categories;
        public int MaxItemId { get => Manager.MaxItemId; set => Manager.MaxItemId = value; }
        public BarAndDockingController Controller { get => Manager.Controller; set => Manager.Controller = value; }
        public object Images { get => Manager.Images; set => Manager.Images = value; }
        public RibbonPageCollection Pages { get; }
        public RibbonQuickAccessToolbar Toolbar { get; }
        public BarItemLinkCollection CaptionBarItemLinks { get; }
        public BarButtonItem ExpandCollapseItem { get; }
        public BarEditItem SearchEditItem { get; }
        public PopupMenu ApplicationButtonDropDownControl { get; set; }
        public ImageOptions ApplicationButtonImageOptions { get; } = new ImageOptions();
        public RibbonEmptyAreaImageOptions EmptyAreaImageOptions { get; } = new RibbonEmptyAreaImageOptions();
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonCaptionAlignment RibbonCaptionAlignment { get; set; }
        public RibbonControlColorScheme ColorScheme { get; set; }
        public CommandLayout CommandLayout { get; set; }
        public DefaultBoolean TransparentEditorsMode { get; set; }
        public int OptionsMenuMinWidth { get; set; }
        public bool AllowCustomization { get; set; }
        public bool ShowQatLocationSelector { get; set; } = true;
        public bool ShowItemCaptionsInQAT { get; set; }
        public bool ShowItemCaptionsInCaptionBar { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation
        {
            get => _toolbarLocation;
            set { _toolbarLocation = value; foreach (ToolStripItem i in _qat.Items) if (i != _appButton) i.Available = value != RibbonQuickAccessToolbarLocation.Hidden; }
        }
        public RibbonStatusBar StatusBar { get => _statusBar; set { _statusBar = value; if (value != null && value.Ribbon != this) value.Ribbon = this; } }
        /// <summary>A minimized ribbon shows only its caption row and page headers.</summary>
        public bool Minimized
        {
            get => _minimized;
            set { if (_minimized == value) return; _minimized = value; Height = value ? _top.Height + _tabs.ItemSize.Height + 6 : 140; }
        }
        public RibbonPage SelectedPage
        {
            get => Pages.FirstOrDefault(p => p.Tab == _tabs.SelectedTab);
            set { if (value != null && _tabs.TabPages.Contains(value.Tab)) _tabs.SelectedTab = value.Tab; }
        }
        public event EventHandler SelectedPageChanged;

        internal void UpdatePages()
        {
            var selected = _tabs.SelectedTab;
            _tabs.TabPages.Clear();
            foreach (var p in Pages) if (p.Visible) _tabs.TabPages.Add(p.Tab);
            if (selected != null && _tabs.TabPages.Contains(selected)) _tabs.SelectedTab = selected;
        }

        /// <summary>Finds the item link (and page) under a point in the ribbon's client coordinates.</summary>
        public RibbonHitInfo CalcHitInfo(Point pt)
        {
            var hit = new RibbonHitInfo();
            Control c = this;
            var p = pt;
            for (var child = c.GetChildAtPoint(p); child != null; child = c.GetChildAtPoint(p))
            {
                p = child.PointToClient(c.PointToScreen(p));
                c = child;
            }
            if (c is ToolStrip strip) hit.Item = strip.GetItemAt(p)?.Tag as BarItemLink;
            return hit;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The status bar under a ribbon form, showing item links on a status strip.</summary>
    public class RibbonStatusBar : Control
    {
        private readonly StatusStrip _strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        private RibbonControl _ribbon;
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 24;
            Controls.Add(_strip);
            ItemLinks = new BarItemLinkCollection();
            ItemLinks.Changed += () => ItemLinks.Fill(_strip.Items);
        }
        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon { get => _ribbon; set { _ribbon = value; if (value != null && value.StatusBar != this) value.StatusBar = this; } }
    }

    /// <summary>The menu under the ribbon's application button.</summary>
    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
    }

    /// <summary>A form hosting a ribbon and its status bar.</summary>
    public class RibbonForm : XtraForm
    {
        public RibbonForm() { }
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public DefaultBoolean AllowFormGlass { get; set; }
    }
}
