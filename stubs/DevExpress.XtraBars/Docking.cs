// Stands in for DevExpress (DevExpress.XtraBars.Docking): dock panels as WinForms panels with a caption bar, docked on the
// dock manager's form, floating in a tool window of their own, or joined as tabs in a container panel; the manager saves
// and restores their layout (dock side, visibility, size, float position) to a stream, keyed by panel ID.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking.Helpers;

namespace DevExpress.XtraBars.Docking.Helpers
{
    public enum HidePanelsImmediatelyMode { Default, Always, Never }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float = 0, Top = 1, Bottom = 2, Left = 3, Right = 4, Fill = 5 }
    public enum DockVisibility { Visible, Hidden, AutoHide }
    public enum TabsPosition { Bottom, Top, Left, Right }

    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }
    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);
    public class VisibilityChangedEventArgs : DockPanelEventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel, DockVisibility visibility) : base(panel) { Visibility = visibility; }
        public DockVisibility Visibility { get; }
    }
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(DockPanel panel, DXPopupMenu menu) { Panel = panel; Menu = menu; }
        public DockPanel Panel { get; }
        public Control Control => Panel;
        public DXPopupMenu Menu { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class DockPanelOptions
    {
        public bool AllowDockRight { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
    }

    public class DockingOptions
    {
        public HidePanelsImmediatelyMode HidePanelsImmediately { get; set; }
    }

    /// <summary>The area of a dock panel that holds its content.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    /// <summary>A strip where auto-hidden panels would show their tabs.</summary>
    public class AutoHideContainer : Panel { }

    /// <summary>The tool window a floating panel lives in; closing it closes the panel.</summary>
    public class FloatForm : Form
    {
        public FloatForm(DockPanel panel)
        {
            Panel = panel;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = panel.Text;
        }
        public DockPanel Panel { get; }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || Panel.FloatForm != this) return;
            e.Cancel = true;
            Panel.Close();
        }
    }

    public class DockPanelCollection : IEnumerable
    {
        private readonly List<DockPanel> _list = new List<DockPanel>();
        private readonly System.Action<DockPanel> _added;
        internal DockPanelCollection(System.Action<DockPanel> added = null) { _added = added; }
        public int Count => _list.Count;
        public DockPanel this[int index] => _list[index];
        public bool Contains(DockPanel panel) => _list.Contains(panel);
        public int IndexOf(DockPanel panel) => _list.IndexOf(panel);
        public void Add(DockPanel panel) { if (panel != null && !_list.Contains(panel)) { _list.Add(panel); _added?.Invoke(panel); } }
        public void AddRange(DockPanel[] panels) { foreach (var p in panels) Add(p); }
        public void Remove(DockPanel panel) => _list.Remove(panel);
        public void RemoveAt(int index) => _list.RemoveAt(index);
        public DockPanel[] ToArray() => _list.ToArray();
        public IEnumerator GetEnumerator() => _list.ToArray().GetEnumerator();
    }

    /// <summary>A panel docked on a side of the manager's form, floating, or a tab of a container panel. Controls added to it go
    /// into its ControlContainer; Close hides it and raises ClosedPanel.</summary>
    public class DockPanel : Panel
    {
        private readonly Panel _header = new Panel { Dock = DockStyle.Top, Height = 20 };
        private readonly Label _caption = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        private readonly Button _close = new Button { Dock = DockStyle.Right, Width = 20, Text = "\u00D7", FlatStyle = FlatStyle.Flat, TabStop = false };
        private ToolStrip _tabs;
        private DockingStyle _dock = DockingStyle.Float;
        private DockVisibility _visibility = DockVisibility.Visible;
        private DockManager _manager;
        private bool _internalAdd;
        private string _tabText;
        private TabsPosition _tabsPosition;

        public DockPanel() : this(false, DockingStyle.Float, null) { }
        public DockPanel(bool createControlContainer, DockingStyle dock, DockManager dockManager)
        {
            _close.FlatAppearance.BorderSize = 0;
            _header.Controls.Add(_caption);
            _header.Controls.Add(_close);
            AddInternal(_header);
            _close.Click += (s, e) => Close();
            _caption.DoubleClick += (s, e) => { if (Options.AllowFloating && Options.FloatOnDblClick) Dock = _dock == DockingStyle.Float ? DockingStyle.Left : DockingStyle.Float; };
            _caption.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) _manager?.ShowPanelMenu(this, _caption, e.Location); };
            if (createControlContainer) Controls.Add(new ControlContainer());
            _manager = dockManager;
            _dock = dock;
        }

        public Guid ID { get; set; } = Guid.NewGuid();
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public DockManager DockManager { get => _manager; internal set => _manager = value; }
        public ControlContainer ControlContainer { get; private set; }
        public FloatForm FloatForm { get; private set; }
        public Point FloatLocation { get; set; }
        internal Size FloatSize { get; set; } = new Size(300, 300);
        public int ImageIndex { get; set; } = -1;
        /// <summary>The side and position the panel goes back to when shown again.</summary>
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public TabsPosition TabsPosition { get => _tabsPosition; set { _tabsPosition = value; if (_tabs != null) _tabs.Dock = TabsDock; } }
        public string TabText { get => _tabText ?? Text; set { _tabText = value; ParentPanel?.UpdateTabs(); } }
        /// <summary>The container panel this panel is a tab of.</summary>
        public DockPanel ParentPanel => Parent as DockPanel;
        internal bool IsTab => ParentPanel != null;
        internal bool IsContainer => _tabs != null;
        internal IEnumerable<DockPanel> Members => Controls.OfType<DockPanel>();
        internal int Count => Members.Count();
        private DockPanel ActiveChild { get; set; }

        public event DockPanelEventHandler ClosedPanel;
        public event VisibilityChangedEventHandler VisibilityChanged;

        public override string Text { get => base.Text; set { base.Text = value; _caption.Text = value; if (FloatForm != null) FloatForm.Text = value; ParentPanel?.UpdateTabs(); } }

        public new DockingStyle Dock
        {
            get => IsTab ? DockingStyle.Fill : _dock;
            set
            {
                if (!IsTab && _dock == value && (value == DockingStyle.Float ? FloatForm != null : Parent != null)) return;
                ParentPanel?.RemoveMember(this);
                _dock = value;
                if (value == DockingStyle.Float) MakeFloat(); else DockOnForm();
                OnDockChanged(EventArgs.Empty);
            }
        }

        public DockVisibility Visibility
        {
            get => _visibility;
            set
            {
                if (_visibility == value) return;
                _visibility = value;
                ApplyVisibility();
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(this, value));
            }
        }

        public new void Show() => Visibility = DockVisibility.Visible;
        public new void Hide() => Visibility = DockVisibility.Hidden;
        /// <summary>Hides the panel and raises ClosedPanel.</summary>
        public void Close()
        {
            Visibility = DockVisibility.Hidden;
            ClosedPanel?.Invoke(this, new DockPanelEventArgs(this));
        }
        public void MakeFloat() => MakeFloat(FloatLocation);
        public void MakeFloat(Point location)
        {
            ParentPanel?.RemoveMember(this);
            _dock = DockingStyle.Float;
            FloatLocation = location;
            Parent?.Controls.Remove(this);
            if (FloatForm == null)
            {
                FloatForm = new FloatForm(this) { Location = location, ClientSize = FloatSize, Owner = _manager?.Form?.FindForm() };
                FloatForm.Move += (s, e) => FloatLocation = ((Form)s).Location;
                FloatForm.Resize += (s, e) => FloatSize = ((Form)s).ClientSize;
            }
            base.Dock = DockStyle.Fill;
            FloatForm.Controls.Add(this);
            ApplyVisibility();
        }

        /// <summary>Makes this panel a tab next to the target: both go into one container panel that takes the target's place.</summary>
        public DockPanel DockAsTab(DockPanel target)
        {
            if (target == null || target == this) return null;
            var container = target.IsContainer ? target : target.ParentPanel;
            if (container == null)
            {
                container = new DockPanel(false, target._dock, _manager) { FloatLocation = target.FloatLocation, FloatSize = target.FloatSize, TabsPosition = TabsPosition };
                container._header.Visible = false;
                container._tabs = new ToolStrip { Dock = container.TabsDock, GripStyle = ToolStripGripStyle.Hidden };
                container.AddInternal(container._tabs);
                var parent = target.Parent;
                var bounds = target.Bounds;
                var index = parent?.Controls.GetChildIndex(target) ?? 0;
                _manager?.AddToPanels(container);
                if (target.FloatForm != null) { container._dock = DockingStyle.Float; container.MakeFloat(target.FloatForm.Location); target.FloatForm.Controls.Remove(target); target.DisposeFloatForm(); }
                else if (parent != null) { container.Bounds = bounds; container.SetDock(target._dock); parent.Controls.Add(container); parent.Controls.SetChildIndex(container, index); }
                container.AddMember(target);
            }
            Parent?.Controls.Remove(this);
            DisposeFloatForm();
            container.AddMember(this);
            return container;
        }

        private DockStyle TabsDock => _tabsPosition == TabsPosition.Top ? DockStyle.Top : _tabsPosition == TabsPosition.Left ? DockStyle.Left :
            _tabsPosition == TabsPosition.Right ? DockStyle.Right : DockStyle.Bottom;

        private void AddInternal(Control c) { _internalAdd = true; try { Controls.Add(c); } finally { _internalAdd = false; } }
        private void AddMember(DockPanel member)
        {
            member.base_Dock = DockStyle.Fill;
            AddInternal(member);
            member.BringToFront();
            member._header.Visible = false;
            ActiveChild = member;
            UpdateTabs();
        }
        private DockStyle base_Dock { set => base.Dock = value; }
        internal void RemoveMember(DockPanel member)
        {
            Controls.Remove(member);
            member._header.Visible = true;
            if (ActiveChild == member) ActiveChild = Members.LastOrDefault();
            UpdateTabs();
        }
        internal void UpdateTabs()
        {
            if (_tabs == null) return;
            foreach (var b in _tabs.Items.Cast<ToolStripItem>().ToArray()) b.Dispose();
            if (ActiveChild == null || ActiveChild._visibility == DockVisibility.Hidden)
                ActiveChild = Members.LastOrDefault(m => m._visibility != DockVisibility.Hidden) ?? ActiveChild;
            foreach (var m in Members.Where(m => m._visibility != DockVisibility.Hidden))
            {
                var member = m;
                var b = new ToolStripButton(member.TabText) { Checked = member == ActiveChild, Tag = member };
                b.Click += (s, e) => { ActiveChild = member; member.BringToFront(); UpdateTabs(); };
                _tabs.Items.Add(b);
            }
            if (ActiveChild != null) { ActiveChild.BringToFront(); _tabs.SendToBack(); }
            var any = Members.Any(m => m._visibility != DockVisibility.Hidden);
            if (any != (_visibility != DockVisibility.Hidden)) Visibility = any ? DockVisibility.Visible : DockVisibility.Hidden;
        }

        private void SetDock(DockingStyle dock)
        {
            _dock = dock;
            base.Dock = dock switch { DockingStyle.Left => DockStyle.Left, DockingStyle.Right => DockStyle.Right, DockingStyle.Top => DockStyle.Top,
                DockingStyle.Bottom => DockStyle.Bottom, DockingStyle.Fill => DockStyle.Fill, _ => DockStyle.None };
        }
        private void DockOnForm()
        {
            var form = _manager?.Form;
            if (FloatForm != null) { FloatForm.Controls.Remove(this); DisposeFloatForm(); }
            SetDock(_dock);
            if (form == null) return;
            if (Parent != form) form.Controls.Add(this);
            _manager.Arrange(this);
            ApplyVisibility();
        }
        private void DisposeFloatForm()
        {
            var f = FloatForm;
            FloatForm = null;
            if (f == null) return;
            // Deferred when possible: this may run inside the float form's own FormClosing.
            f.Hide();
            if (f.IsHandleCreated) f.BeginInvoke(new MethodInvoker(f.Dispose)); else f.Dispose();
        }
        private void ApplyVisibility()
        {
            var visible = _visibility != DockVisibility.Hidden;
            base.Visible = visible;
            if (FloatForm != null)
            {
                if (visible && !FloatForm.Visible) FloatForm.Show();
                else if (!visible && FloatForm.Visible) FloatForm.Hide();
            }
            if (visible && ParentPanel != null) ParentPanel.ActiveChild = this;
            ParentPanel?.UpdateTabs();
        }

        protected override ControlCollection CreateControlsInstance() => new DockPanelControls(this);
        private sealed class DockPanelControls : ControlCollection
        {
            private readonly DockPanel _panel;
            public DockPanelControls(DockPanel panel) : base(panel) { _panel = panel; }
            public override void Add(Control value)
            {
                if (value is ControlContainer cc && _panel.ControlContainer == null) { _panel.ControlContainer = cc; base.Add(cc); cc.BringToFront(); }
                else if (_panel._internalAdd || _panel.ControlContainer == null || value is DockPanel) base.Add(value);
                else _panel.ControlContainer.Controls.Add(value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) DisposeFloatForm();
            base.Dispose(disposing);
        }
    }

    /// <summary>Creates, holds and removes the dock panels of a form, and saves/restores their layout.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        private ContainerControl _form;
        public DockManager() { Panels = new DockPanelCollection(); RootPanels = new DockPanelCollection(AddToPanels); HiddenPanels = new DockPanelCollection(AddToPanels); }
        public DockManager(IContainer container) : this() { container?.Add(this); }
        public DockManager(ContainerControl form) : this() { Form = form; }
        public ContainerControl Form { get => _form; set { _form = value; foreach (var p in RootPanels.ToArray()) p.DockManager = this; } }
        public DockPanelCollection Panels { get; }
        public DockPanelCollection RootPanels { get; }
        public DockPanelCollection HiddenPanels { get; }
        public StringCollection TopZIndexControls { get; } = new StringCollection();
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public BarAndDockingController Controller { get; set; }
        public object Images { get; set; }
        public DockPanel ActivePanel { get; set; }
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public BarAndDockingController GetController() => Controller ?? (Controller = new BarAndDockingController());
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() => _form?.SuspendLayout();
        public void EndUpdate() => _form?.ResumeLayout();

        protected virtual DockPanel CreateDockPanel(DockingStyle dock, bool createControlContainer) => new DockPanel(createControlContainer, dock, this);
        internal void AddToPanels(DockPanel panel)
        {
            panel.DockManager = this;
            if (Panels.Contains(panel)) return;
            Panels.Add(panel);
        }
        /// <summary>Adds a panel docked at a side of the form.</summary>
        public DockPanel AddPanel(DockingStyle dock)
        {
            var panel = CreateDockPanel(dock, true);
            AddToPanels(panel);
            RootPanels.Add(panel);
            panel.Dock = dock;
            return panel;
        }
        /// <summary>Adds a floating panel at a screen point.</summary>
        public DockPanel AddPanel(Point floatLocation)
        {
            var panel = CreateDockPanel(DockingStyle.Float, true);
            AddToPanels(panel);
            RootPanels.Add(panel);
            panel.MakeFloat(floatLocation);
            return panel;
        }
        /// <summary>Takes a panel out of the manager and its form, and disposes it.</summary>
        public void RemovePanel(DockPanel panel)
        {
            if (panel == null) return;
            foreach (var m in panel.Members.ToArray()) RemovePanel(m);
            var container = panel.ParentPanel;
            container?.RemoveMember(panel);
            Panels.Remove(panel);
            RootPanels.Remove(panel);
            HiddenPanels.Remove(panel);
            if (ActivePanel == panel) ActivePanel = null;
            panel.Parent?.Controls.Remove(panel);
            panel.Dispose();
            if (container != null && container.Count == 0) RemovePanel(container);
        }

        /// <summary>Keeps docked panels outside the form's fill content, and the ribbon, bars and status bar outside the panels.</summary>
        internal void Arrange(DockPanel panel)
        {
            panel.SendToBack();
            foreach (Control c in _form.Controls.Cast<Control>().ToArray())
                if (c is Ribbon.RibbonControl || c is Ribbon.RibbonStatusBar || c is ToolStrip) c.SendToBack();
        }

        internal void ShowPanelMenu(DockPanel panel, Control control, Point pt)
        {
            var menu = new DXPopupMenu();
            if (panel.Options.ShowCloseButton) menu.Items.Add(new DXMenuItem("Close", (s, e) => panel.Close()));
            var e = new PopupMenuShowingEventArgs(panel, menu);
            PopupMenuShowing?.Invoke(this, e);
            if (e.Allow && menu.Items.Count > 0) menu.ShowPopup(control, pt);
        }

        public void SaveLayoutToStream(Stream stream)
        {
            var w = new BinaryWriter(stream);
            var panels = Panels.ToArray().Where(p => !p.IsDisposed && !p.IsContainer).ToArray();
            w.Write(panels.Length);
            foreach (var p in panels)
            {
                w.Write(p.ID.ToString()); w.Write(p.IsTab ? p.ParentPanel.Dock == DockingStyle.Float ? -1 : (int)p.ParentPanel.Dock : (int)p.Dock);
                w.Write((int)p.Visibility); w.Write(p.Width); w.Write(p.Height);
                w.Write(p.FloatLocation.X); w.Write(p.FloatLocation.Y); w.Write(p.FloatSize.Width); w.Write(p.FloatSize.Height);
            }
            w.Flush();
        }
        public void SaveToStream(Stream stream) => SaveLayoutToStream(stream);
        public void RestoreLayoutFromStream(Stream stream) => RestoreFromStream(stream);
        /// <summary>Brings each panel whose ID is in the layout back to its stored side, visibility, size and float position.</summary>
        public void RestoreFromStream(Stream stream)
        {
            var r = new BinaryReader(stream);
            for (int n = r.ReadInt32(), i = 0; i < n; i++)
            {
                var id = new Guid(r.ReadString()); int dock = r.ReadInt32(); var visibility = (DockVisibility)r.ReadInt32();
                int width = r.ReadInt32(), height = r.ReadInt32();
                var floatLocation = new Point(r.ReadInt32(), r.ReadInt32());
                var floatSize = new Size(r.ReadInt32(), r.ReadInt32());
                var panel = Panels.ToArray().FirstOrDefault(p => p.ID == id && !p.IsContainer);
                if (panel == null) continue;
                panel.FloatSize = floatSize;
                panel.FloatLocation = floatLocation;
                if (dock >= 0 && !panel.IsTab) panel.Dock = (DockingStyle)dock;
                if (!panel.IsTab && panel.Dock != DockingStyle.Float) panel.Size = new Size(width, height);
                panel.Visibility = visibility;
            }
        }
    }
}
