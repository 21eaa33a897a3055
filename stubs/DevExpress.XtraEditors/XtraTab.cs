// Stands in for DevExpress (DevExpress.XtraTab): a tab control that draws its page headers, switches pages on a
// header click and raises SelectedPageChanged; a header close glyph raises CloseButtonClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public interface IXtraTabPage
    {
        string Text { get; }
        Image Image { get; }
    }

    public class XtraTabPage : Panel, IXtraTabPage
    {
        private Image _image;
        private string _tooltip = "";
        public XtraTabPage() { Visible = false; }
        public XtraTabControl TabControl => Parent as XtraTabControl;
        public Image Image { get => _image; set { _image = value; TabControl?.Invalidate(); } }
        public string Tooltip { get => _tooltip; set => _tooltip = value ?? ""; }
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get => base.Text; set { base.Text = value; TabControl?.Invalidate(); } }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly List<XtraTabPage> _pages = new List<XtraTabPage>();
        private readonly XtraTabControl _owner;
        internal XtraTabPageCollection(XtraTabControl owner) { _owner = owner; }
        public int Count => _pages.Count;
        public XtraTabPage this[int index] => _pages[index];
        public XtraTabPage Add() { var p = new XtraTabPage(); Add(p); return p; }
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        public void Add(XtraTabPage page) { if (_pages.Contains(page)) return; _pages.Add(page); _owner.PageAdded(page); }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public void Insert(int index, XtraTabPage page) { if (_pages.Contains(page)) return; _pages.Insert(index, page); _owner.PageAdded(page); }
        public void Remove(XtraTabPage page) { int i = _pages.IndexOf(page); if (i < 0) return; _pages.RemoveAt(i); _owner.PageRemoved(page, i); }
        public void RemoveAt(int index) => Remove(_pages[index]);
        public void Clear() { for (int i = _pages.Count - 1; i >= 0; i--) Remove(_pages[i]); }
        public bool Contains(XtraTabPage page) => _pages.Contains(page);
        public int IndexOf(XtraTabPage page) => _pages.IndexOf(page);
        public IEnumerator<XtraTabPage> GetEnumerator() => _pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _pages.GetEnumerator();
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 24, CloseSize = 12;
        private XtraTabPage _selected, _pending;
        private readonly List<Rectangle> _headers = new List<Rectangle>();
        private readonly ToolTip _toolTip = new ToolTip();
        private EventHandler _closeButtonClick;
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(300, 300);
        }
        public XtraTabPageCollection TabPages { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DefaultBoolean ShowTabHeader { get; set; } = DefaultBoolean.Default;
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        public event TabPageChangedEventHandler SelectedPageChanged;
        /// <summary>Raised with ClosePageButtonEventArgs when a page header's close glyph is clicked.</summary>
        public event EventHandler CloseButtonClick { add { _closeButtonClick += value; Invalidate(); } remove { _closeButtonClick -= value; } }
        public void BeginInit() { }
        public void EndInit() { }

        public XtraTabPage SelectedTabPage
        {
            get => _selected;
            set
            {
                if (value != null && !TabPages.Contains(value)) { _pending = value; return; }
                if (value == _selected) return;
                var prev = _selected;
                _selected = value;
                foreach (var p in TabPages) p.Visible = p == value;
                PerformLayout();
                Invalidate();
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, value));
            }
        }
        public int SelectedTabPageIndex
        {
            get => _selected == null ? -1 : TabPages.IndexOf(_selected);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        internal void PageAdded(XtraTabPage page)
        {
            page.Visible = false;
            Controls.Add(page);
            if (page == _pending || (_pending == null && _selected == null)) { _pending = null; SelectedTabPage = page; }
            PerformLayout();
            Invalidate();
        }
        internal void PageRemoved(XtraTabPage page, int index)
        {
            Controls.Remove(page);
            if (page == _selected)
            {
                _selected = null;
                SelectedTabPage = TabPages.Count == 0 ? null : TabPages[Math.Min(index, TabPages.Count - 1)];
                if (TabPages.Count == 0) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(page, null));
            }
            PerformLayout();
            Invalidate();
        }

        private bool HeaderShown => ShowTabHeader != DefaultBoolean.False;
        private Rectangle DisplayRectangleOfPages => HeaderShown ? new Rectangle(1, HeaderHeight + 1, Math.Max(0, Width - 2), Math.Max(0, Height - HeaderHeight - 2)) : ClientRectangle;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            foreach (var p in TabPages) p.Bounds = DisplayRectangleOfPages;
            _headers.Clear();
            int x = 2;
            foreach (var p in TabPages)
            {
                int w = TextRenderer.MeasureText(p.Text ?? "", Font).Width + 16 + (p.Image != null ? 20 : 0) + (_closeButtonClick != null ? CloseSize + 4 : 0);
                _headers.Add(new Rectangle(x, 2, w, HeaderHeight - 2));
                x += w;
            }
        }

        private Rectangle CloseGlyph(Rectangle header) => new Rectangle(header.Right - CloseSize - 4, header.Y + (header.Height - CloseSize) / 2, CloseSize, CloseSize);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!HeaderShown) return;
            var g = e.Graphics;
            g.DrawRectangle(SystemPens.ControlDark, 0, HeaderHeight, Width - 1, Height - HeaderHeight - 1);
            for (int i = 0; i < _headers.Count && i < TabPages.Count; i++)
            {
                var p = TabPages[i];
                var r = _headers[i];
                if (p == _selected) g.FillRectangle(SystemBrushes.ControlLightLight, r);
                g.DrawRectangle(SystemPens.ControlDark, r);
                var tr = r;
                if (p.Image != null) { g.DrawImage(p.Image, new Rectangle(r.X + 4, r.Y + (r.Height - 16) / 2, 16, 16)); tr = new Rectangle(r.X + 20, r.Y, r.Width - 20, r.Height); }
                if (_closeButtonClick != null)
                {
                    var c = CloseGlyph(r);
                    tr.Width -= CloseSize + 4;
                    g.DrawLine(SystemPens.ControlText, c.Left + 2, c.Top + 2, c.Right - 2, c.Bottom - 2);
                    g.DrawLine(SystemPens.ControlText, c.Left + 2, c.Bottom - 2, c.Right - 2, c.Top + 2);
                }
                TextRenderer.DrawText(g, p.Text, Font, tr, ForeColor);
            }
        }

        private int HeaderAt(Point pt) { for (int i = 0; i < _headers.Count && i < TabPages.Count; i++) if (_headers[i].Contains(pt)) return i; return -1; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int i = HeaderShown && e.Button == MouseButtons.Left ? HeaderAt(e.Location) : -1;
            if (i >= 0)
            {
                if (_closeButtonClick != null && CloseGlyph(_headers[i]).Contains(e.Location))
                    _closeButtonClick(this, new ViewInfo.ClosePageButtonEventArgs(TabPages[i], _selected));
                else
                    SelectedTabPage = TabPages[i];
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int i = HeaderShown ? HeaderAt(e.Location) : -1;
            var tip = i >= 0 ? TabPages[i].Tooltip : "";
            if (_toolTip.GetToolTip(this) != tip) _toolTip.SetToolTip(this, tip);
        }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(IXtraTabPage page, IXtraTabPage prevPage) { Page = page; PrevPage = prevPage; }
        public IXtraTabPage Page { get; }
        public IXtraTabPage PrevPage { get; }
    }
}
