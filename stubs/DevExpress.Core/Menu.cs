// Stands in for DevExpress (DevExpress.Utils.Menu): menu items shown as a WinForms ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager { void ShowPopupMenu(DXPopupMenu menu, Control control, Point pos); }

    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public Image Image { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public Keys Shortcut { get; set; }
        public DXSubMenuItem Collection { get; internal set; }
        public event EventHandler Click;
        protected virtual void OnClick() => Click?.Invoke(this, EventArgs.Empty);
        internal virtual ToolStripItem CreateStripItem()
        {
            var i = new ToolStripMenuItem(Caption, Image ?? ImageOptions.Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            i.Click += (s, e) => OnClick();
            return i;
        }
    }

    public class DXMenuItemCollection : List<DXMenuItem>
    {
        private readonly DXSubMenuItem _owner;
        public DXMenuItemCollection(DXSubMenuItem owner) { _owner = owner; }
        public new DXMenuItem Add(DXMenuItem item) { item.Collection = _owner; base.Add(item); return item; }
        public new void Insert(int index, DXMenuItem item) { item.Collection = _owner; base.Insert(index, item); }
        public void AddRange(DXMenuItem[] items) { foreach (var i in items) Add(i); }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { Items = new DXMenuItemCollection(this); }
        public DXSubMenuItem(string caption) : base(caption) { Items = new DXMenuItemCollection(this); }
        public DXMenuItemCollection Items { get; }
        public event EventHandler BeforePopup;
        protected internal virtual void OnBeforePopup() => BeforePopup?.Invoke(this, EventArgs.Empty);
        internal override ToolStripItem CreateStripItem()
        {
            var i = (ToolStripMenuItem)base.CreateStripItem();
            foreach (var item in Items) if (item.Visible) i.DropDownItems.Add(item.CreateStripItem());
            return i;
        }
    }

    /// <summary>A popup menu; ShowPopup builds and shows a ContextMenuStrip of its items.</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }
        public DXPopupMenu(EventHandler beforePopup) { if (beforePopup != null) BeforePopup += beforePopup; }
        public void ShowPopup(Control control, Point pos)
        {
            OnBeforePopup();
            var strip = new ContextMenuStrip();
            foreach (var item in Items)
            {
                if (!item.Visible) continue;
                if (item.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(item.CreateStripItem());
            }
            strip.Show(control, pos);
        }
    }
}
