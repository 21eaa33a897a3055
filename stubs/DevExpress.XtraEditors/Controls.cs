// Stands in for DevExpress (DevExpress.XtraEditors containers and labels): LabelControl, PanelControl, GroupControl,
// SplitContainerControl and SplitterControl on plain WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>A label painted with its Appearance (font, colours, image, alignment); it sizes itself by AutoSizeMode.</summary>
    public class LabelControl : BaseControl
    {
        private LabelAutoSizeMode _autoSizeMode;
        private BorderStyles _borderStyle;
        public LabelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
            TabStop = false;
            Appearance.Changed += (s, e) => { AdjustSize(); Invalidate(); };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get => _autoSizeMode; set { _autoSizeMode = value; AdjustSize(); } }
        public BorderStyles BorderStyle { get => _borderStyle; set { _borderStyle = value; Invalidate(); } }
        public ImageAlignToText ImageAlignToText { get; set; }
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get => base.Text; set { base.Text = value; AdjustSize(); Invalidate(); } }

        private Font TextFont => Appearance.Options.UseFont ? Appearance.Font : Font;
        private Color TextColor => Appearance.Options.UseForeColor ? Appearance.ForeColor : ForeColor;
        private Image Picture => Appearance.Image;
        private TextFormatFlags Flags
        {
            get
            {
                var o = Appearance.TextOptions;
                var f = o.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : o.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
                f |= o.VAlignment == VertAlignment.Center ? TextFormatFlags.VerticalCenter : o.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.Top;
                if (_autoSizeMode == LabelAutoSizeMode.Vertical || o.WordWrap == WordWrap.Wrap) f |= TextFormatFlags.WordBreak;
                return f;
            }
        }
        private int ImageSpace => Picture == null ? 0 : Picture.Width + 4;

        private void AdjustSize()
        {
            if (_autoSizeMode == LabelAutoSizeMode.None) return;
            if (_autoSizeMode == LabelAutoSizeMode.Vertical)
            {
                var s = TextRenderer.MeasureText(Text ?? "", TextFont, new Size(Math.Max(1, Width - ImageSpace), int.MaxValue), Flags);
                Height = Math.Max(s.Height, Picture?.Height ?? 0) + Padding.Vertical;
            }
            else
            {
                var s = TextRenderer.MeasureText(Text ?? "", TextFont, Size.Empty, TextFormatFlags.SingleLine);
                Size = new Size(s.Width + ImageSpace + Padding.Horizontal, Math.Max(s.Height, Picture?.Height ?? 0) + Padding.Vertical);
            }
        }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); AdjustSize(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); if (_autoSizeMode == LabelAutoSizeMode.Vertical) AdjustSize(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            var r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            if (Appearance.Options.UseBackColor && Appearance.BackColor != Color.Empty)
                using (var b = new SolidBrush(Appearance.BackColor)) e.Graphics.FillRectangle(b, ClientRectangle);
            if (Picture != null)
            {
                bool top = ImageAlignToText == ImageAlignToText.TopCenter;
                var ir = top ? new Rectangle(r.X + (r.Width - Picture.Width) / 2, r.Y, Picture.Width, Picture.Height) : new Rectangle(r.X, r.Y, Picture.Width, Picture.Height);
                e.Graphics.DrawImage(Picture, ir);
                r = top ? new Rectangle(r.X, r.Y + Picture.Height + 2, r.Width, Math.Max(0, r.Height - Picture.Height - 2)) : new Rectangle(r.X + ImageSpace, r.Y, Math.Max(0, r.Width - ImageSpace), r.Height);
            }
            TextRenderer.DrawText(e.Graphics, Text, TextFont, r, Enabled ? TextColor : SystemColors.GrayText, Flags);
            if (_borderStyle != BorderStyles.NoBorder && _borderStyle != BorderStyles.Default)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }
    }

    /// <summary>A panel with a DevExpress border style and appearance.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle;
        public PanelControl() { Appearance.Changed += (s, e) => ApplyAppearance(); ApplyBorder(); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public new BorderStyles BorderStyle { get => _borderStyle; set { _borderStyle = value; ApplyBorder(); } }
        public void BeginInit() { }
        public void EndInit() { }
        private void ApplyBorder() => base.BorderStyle = _borderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        private void ApplyAppearance()
        {
            if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseForeColor) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseFont) Font = Appearance.Font;
        }
    }

    /// <summary>A panel with a caption bar drawn at its top; its child controls sit below the caption.</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl() { base.BorderStyle = BorderStyles.NoBorder; AppearanceCaption.Changed += (s, e) => { PerformLayout(); Invalidate(); }; SetStyle(ControlStyles.ResizeRedraw, true); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool ShowCaption { get; set; } = true;
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }
        private Font CaptionFont => AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font;
        private int CaptionHeight => ShowCaption ? CaptionFont.Height + 8 : 0;
        public override Rectangle DisplayRectangle => new Rectangle(2, CaptionHeight + 2, Math.Max(0, Width - 4), Math.Max(0, Height - CaptionHeight - 4));
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (!ShowCaption) return;
            var cap = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, cap);
            TextRenderer.DrawText(e.Graphics, Text, CaptionFont, new Rectangle(6, 0, Width - 12, CaptionHeight), AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    public class SplitGroupPanel : PanelControl
    {
        public SplitGroupPanel() { base.BorderStyle = BorderStyles.NoBorder; }
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get; set; }
    }

    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    /// <summary>Two panels side by side (or one above the other when not Horizontal) divided by a draggable splitter.</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        private readonly SplitContainer _split = new SplitContainer { Dock = DockStyle.Fill };
        private int _position = -1;
        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            _split.Panel1.Controls.Add(Panel1);
            _split.Panel2.Controls.Add(Panel2);
            _split.SplitterMoved += (s, e) => _position = _split.SplitterDistance;
            Controls.Add(_split);
        }
        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }
        public bool Horizontal { get => _split.Orientation == Orientation.Vertical; set => _split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        public SplitPanelVisibility PanelVisibility
        {
            get => _split.Panel1Collapsed ? SplitPanelVisibility.Panel2 : _split.Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both;
            set { _split.Panel1Collapsed = value == SplitPanelVisibility.Panel2; _split.Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        /// <summary>Distance of the splitter from the left (or top) edge; kept until the control is large enough to take it.</summary>
        public int SplitterPosition { get => _position >= 0 ? _position : _split.SplitterDistance; set { _position = value; ApplyPosition(); } }
        private void ApplyPosition()
        {
            int max = (Horizontal ? _split.Width : _split.Height) - _split.SplitterWidth - _split.Panel2MinSize;
            if (_position >= 0 && max > _split.Panel1MinSize) _split.SplitterDistance = Math.Max(_split.Panel1MinSize, Math.Min(_position, max));
        }
        protected override void OnLayout(LayoutEventArgs levent) { base.OnLayout(levent); ApplyPosition(); }
        public void BeginInit() { }
        public void EndInit() { ApplyPosition(); }
    }

    /// <summary>A container for the content of a popup or panel.</summary>
    public class ContentContainer : ContainerControl { }

    public class SplitterControl : Splitter
    {
        public SplitterControl() { }
    }
}
