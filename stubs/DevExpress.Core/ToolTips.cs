// Stands in for DevExpress (DevExpress.Utils tool tips): ToolTipController shows its hints through a WinForms ToolTip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, Fixed }
    public enum ToolTipAnchor { Default, Cursor, Object }

    public abstract class BaseToolTipItem
    {
        public virtual string GetText() => "";
    }
    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; } = "";
        public Image Image { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Font Font { get => Appearance.Font; set => Appearance.Font = value; }
        public int LeftIndent { get; set; }
        public override string GetText() => Text;
    }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public ToolTipTitleItem AddTitle(string text) { var t = new ToolTipTitleItem { Text = text }; Add(t); return t; }
        public ToolTipSeparatorItem AddSeparator() { var s = new ToolTipSeparatorItem(); Add(s); return s; }
        public ToolTipItem Add(string text) { var t = new ToolTipItem { Text = text }; Add(t); return t; }
    }

    /// <summary>A tool tip made of title, text and separator items.</summary>
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public DefaultBoolean AllowHtmlText { get; set; }
        public int MaxWidth { get; set; }
        public bool IsEmpty => Items.Count == 0;
        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text)) Items.Add(new ToolTipTitleItem { Text = args.Title.Text, Image = args.Title.Image });
            if (!string.IsNullOrEmpty(args.Contents.Text) || args.Contents.Image != null) Items.Add(new ToolTipItem { Text = args.Contents.Text, Image = args.Contents.Image });
            if (args.ShowFooterSeparator) Items.Add(new ToolTipSeparatorItem());
            if (!string.IsNullOrEmpty(args.Footer.Text)) Items.Add(new ToolTipTitleItem { Text = args.Footer.Text });
        }
        public override string ToString() => string.Join(Environment.NewLine, Items.Select(i => i.GetText()).Where(t => t != ""));
    }
    public class SuperToolTipSetupArgs
    {
        public ToolTipItem Title { get; } = new ToolTipItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
        public ToolTipItem Footer { get; } = new ToolTipItem();
        public bool ShowFooterSeparator { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs() { }
        public string ToolTip { get; set; } = "";
        public string Title { get; set; } = "";
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipIconType IconType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public bool ShowBeak { get; set; }
        public bool Rounded { get; set; }
        public bool AutoHide { get; set; } = true;
        public bool Show { get; set; } = true;
        public Control SelectedControl { get; set; }
        public object SelectedObject { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Text => SuperTip != null && ToolTipType == ToolTipType.SuperTip ? SuperTip.ToString() : ToolTip;
    }
    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    /// <summary>Keeps per-control tips and shows them (and explicit hints) through a WinForms ToolTip.</summary>
    public class ToolTipController : Component
    {
        private static ToolTipController _default;
        public static ToolTipController DefaultController => _default ?? (_default = new ToolTipController());
        private readonly ToolTip _tip = new ToolTip();
        private readonly Dictionary<Control, ToolTipControllerShowEventArgs> _tips = new Dictionary<Control, ToolTipControllerShowEventArgs>();
        private Control _shownOn;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public event ToolTipControllerBeforeShowEventHandler BeforeShow;
        public int AutoPopDelay { get => _tip.AutoPopDelay; set => _tip.AutoPopDelay = value; }
        public int InitialDelay { get => _tip.InitialDelay; set => _tip.InitialDelay = value; }
        public bool Active { get => _tip.Active; set => _tip.Active = value; }
        public bool ShowBeak { get; set; }
        public bool Rounded { get; set; }
        public bool AllowHtmlText { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipIconType IconType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        private ToolTipControllerShowEventArgs Get(Control c)
        {
            if (!_tips.TryGetValue(c, out var a)) { _tips[c] = a = new ToolTipControllerShowEventArgs { SelectedControl = c }; }
            return a;
        }
        private void Apply(Control c)
        {
            var a = Get(c);
            _tip.SetToolTip(c, a.Text);
            _tip.ToolTipTitle = a.Title ?? "";
        }
        public void SetToolTip(Control c, string text) { if (c == null) return; Get(c).ToolTip = text; Apply(c); }
        public string GetToolTip(Control c) => c != null && _tips.TryGetValue(c, out var a) ? a.ToolTip : "";
        public void SetTitle(Control c, string title) { if (c == null) return; Get(c).Title = title; Apply(c); }
        public void SetToolTipIconType(Control c, ToolTipIconType type) { if (c == null) return; Get(c).IconType = type; }
        public void SetSuperTip(Control c, SuperToolTip tip)
        {
            if (c == null) return;
            var a = Get(c); a.SuperTip = tip; a.ToolTipType = tip == null ? ToolTipType.Default : ToolTipType.SuperTip; Apply(c);
        }
        public SuperToolTip GetSuperTip(Control c) => c != null && _tips.TryGetValue(c, out var a) ? a.SuperTip : null;
        public void AddClientControl(Control c) { if (c != null) Get(c); }
        public void RemoveClientControl(Control c) { if (c != null && _tips.Remove(c)) _tip.SetToolTip(c, null); }

        public void ShowHint(ToolTipControllerShowEventArgs args) => ShowHint(args, args.SelectedControl != null ? args.SelectedControl.PointToScreen(Point.Empty) : Cursor.Position);
        public void ShowHint(ToolTipControllerShowEventArgs args, Control control)
        {
            if (args.SelectedControl == null) args.SelectedControl = control;
            var p = args.ToolTipLocation == ToolTipLocation.TopRight ? new Point(control.Width, 0) : new Point(0, control.Height);
            ShowHint(args, control.PointToScreen(p));
        }
        public void ShowHint(string text, Point screenPoint) => ShowHint(new ToolTipControllerShowEventArgs { ToolTip = text }, screenPoint);
        public void ShowHint(string text, string title) => ShowHint(new ToolTipControllerShowEventArgs { ToolTip = text, Title = title });
        public virtual void ShowHint(ToolTipControllerShowEventArgs args, Point screenPoint)
        {
            BeforeShow?.Invoke(this, args);
            if (!args.Show) return;
            var owner = args.SelectedControl ?? Form.ActiveForm;
            if (owner == null) return;
            HideHint();
            _tip.ToolTipTitle = args.Title ?? "";
            _tip.ToolTipIcon = args.IconType == ToolTipIconType.Warning || args.IconType == ToolTipIconType.Exclamation ? ToolTipIcon.Warning
                : args.IconType == ToolTipIconType.Error || args.IconType == ToolTipIconType.Hand ? ToolTipIcon.Error
                : args.IconType == ToolTipIconType.None ? ToolTipIcon.None : ToolTipIcon.Info;
            var p = owner.PointToClient(screenPoint);
            if (args.AutoHide) _tip.Show(args.Text ?? "", owner, p, AutoPopDelay > 0 ? AutoPopDelay : 5000);
            else _tip.Show(args.Text ?? "", owner, p);
            _shownOn = owner;
        }
        public void HideHint()
        {
            if (_shownOn != null) { _tip.Hide(_shownOn); _shownOn = null; }
        }
        protected override void Dispose(bool disposing) { if (disposing) _tip.Dispose(); base.Dispose(disposing); }
    }
}
