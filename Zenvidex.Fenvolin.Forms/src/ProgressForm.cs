/*
 * Shows a progress window whose layout is fixed once, in the constructor, from the
 * ProgressFormOptions flags: percentage bar or marquee, optional message list, optional cancel
 * button. After that, the public methods (ReportProgress, DisplayText, CloseForm and the Theme
 * setter) may be called from any thread. Each checks InvokeRequired and re-enters itself on the
 * form's thread through Invoke, so controls are only touched by their owner. DisplayText writes
 * each message both to the state label and to the icon list, which keeps the whole history.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Controls;

#endregion

namespace Zenvidex.Fenvolin.Forms;

public class ProgressForm : DevExpress.XtraEditors.XtraForm
{
    private readonly bool _reportsPercentage;
    private IApplicationTheme _theme;
    private IContainer components;
    private MarqueeProgressBarControl progressBarMarquee;
    private LabelControl lblState;
    private SimpleButton buttonCancel;
    private ProgressBarControl progressBar;
    private ImageListBoxControl imageListBoxControl1;
    private ImageList imageList1;
    private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;

    public ProgressForm(ProgressFormOptions options)
    {
        InitializeComponent();

        // Each flag is tested by masking, so any combination of options can be passed in one
        // value.
        _reportsPercentage = (options & ProgressFormOptions.Percentage) == ProgressFormOptions.Percentage;
        var useCustomListBox = (options & ProgressFormOptions.Log) == ProgressFormOptions.Log;
        var useAlertCancel = (options & ProgressFormOptions.CancelButton) == ProgressFormOptions.CancelButton;
        var allowCancel = (options & ProgressFormOptions.AllowCancellation) == ProgressFormOptions.AllowCancellation;

        StartPosition = FormStartPosition.CenterScreen;
        progressBar.Parent = this;
        progressBarMarquee.Parent = this;
        buttonCancel.Parent = this;
        imageListBoxControl1.Parent = this;

        if ((options & ProgressFormOptions.TextCentered) == ProgressFormOptions.TextCentered)
            lblState.Appearance.TextOptions.HAlignment = HorzAlignment.Center;

        if (!useCustomListBox)
        {
            imageListBoxControl1.Visible = false;
            // Without the message list the form shrinks to its minimum size, leaving only the
            // label, the bar and perhaps the button.
            Size = MinimumSize;
        }
        else
        {
            AutoSize = false;
            SizeGripStyle = SizeGripStyle.Auto;
            MinimumSize = Display.ScaleToDpi(new Size(304, 188));
        }

        if (!useAlertCancel)
        {
            // The list grows by the button's height to fill the space the hidden button would have
            // used.
            imageListBoxControl1.Height += buttonCancel.Height;
            buttonCancel.Visible = false;
        }

        if (useAlertCancel && !useCustomListBox)
        {
            // A visible cancel button without a list needs this scaled minimum so the button still
            // fits below the bar.
            MinimumSize = Display.ScaleToDpi(new Size(304, 121));
        }

        lblState.AutoSizeMode = LabelAutoSizeMode.Vertical;
        // The label spans the client width with equal margins on both sides. Vertical auto-size
        // then lets wrapped text grow downward instead of widening the form.
        lblState.Width = ClientSize.Width - lblState.Left * 2;

        buttonCancel.Size = Display.ScaleToDpi(new Size(75, 25));
        // Centres the button in the gap between the bar's bottom and the client bottom. With a
        // client height of 100, a bar top of 40 and a bar height of 20: (100 - 25 + 60) / 2 = 67,
        // so the button spans 67–92 inside the 60–100 gap.
        buttonCancel.Top = (ClientSize.Height - buttonCancel.Height + progressBar.Top + progressBar.Height) / 2;
        buttonCancel.Left = (ClientSize.Width - buttonCancel.Width) / 2;

        // The button may be visible but disabled when cancellation is not allowed.
        buttonCancel.Enabled = allowCancel;

        // Exactly one bar is visible. ReportProgress only updates the percentage bar, so the
        // marquee just keeps moving.
        progressBar.Visible = _reportsPercentage;
        progressBarMarquee.Visible = !_reportsPercentage;
        if (_reportsPercentage)
            progressBar.Focus();
        else
            progressBarMarquee.Focus();

        TopLevel = true;
        TopMost = true;
    }

    public IApplicationTheme Theme
    {
        get => _theme;
        set
        {
            // Called from another thread, the setter reruns SetTheme on the form's thread and
            // blocks until it finishes.
            if (InvokeRequired)
                Invoke(new SetThemeDelegate(SetTheme), value);
            else
                SetTheme(value);
        }
    }

    private void SetTheme(IApplicationTheme theme)
    {
        _theme = theme;
        if (_theme != null)
        {
            // The form's own look-and-feel component must stop following the global default before
            // the theme is applied, or the theme would not show. A null theme is stored but
            // changes nothing.
            defaultLookAndFeel1.LookAndFeel.UseDefaultLookAndFeel = false;
            _theme.Apply(defaultLookAndFeel1);
            Refresh();
        }
    }

    public void ReportCancelling()
    {
        // Only the first call has an effect, because it disables the button that this check tests.
        if (buttonCancel.Enabled)
        {
            buttonCancel.Enabled = false;
            lblState.Text = (string)(Translate)"Cancelling...";
        }
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
        // Closing raises FormClosed, which the owning ProgressInfo uses to mark itself closed.
        Close();
    }

    public void ReportProgress(int progressPercentage)
    {
        if (IsDisposed)
            return;
        if (!_reportsPercentage)
            return;
        // Values outside 0–100 are dropped, not clamped.
        if (progressPercentage < 0 || progressPercentage > 100)
            return;

        if (!InvokeRequired)
            lock (progressBar)
            {
                progressBar.Position = progressPercentage;
            }
        else
            Invoke(new ProgressDelegate(ReportProgress), progressPercentage);
    }

    public void DisplayText(string text, LogMessageIcon icon)
    {
        if (IsDisposed)
            return;

        if (!InvokeRequired)
        {
            lock (this)
            {
                lblState.Text = text;
                // The icon's numeric value is used directly as an index into imageList1.
                imageListBoxControl1.Items.Add(text, (int)icon);
                // Scrolls to the newest entry and clears the selection, so the log looks like a
                // running list without a highlighted row.
                imageListBoxControl1.MakeItemVisible(imageListBoxControl1.Items.Count - 1);
                imageListBoxControl1.SelectedIndex = -1;
                Invalidate();
            }
        }
        else
        {
            Invoke(new LabelDelegate(DisplayText), text, icon);
        }
    }

    public void CloseForm()
    {
        if (IsDisposed)
            return;

        if (!InvokeRequired)
            Close();
        else
            Invoke(new CloseDelegate(CloseForm));
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// These delegates give Invoke a typed target for each method that re-enters on the form's
    /// thread.
    /// </summary>
    private delegate void SetThemeDelegate(IApplicationTheme theme);

    private delegate void ProgressDelegate(int progress);

    private delegate void LabelDelegate(string stage, LogMessageIcon icon);

    private delegate void CloseDelegate();

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(ProgressForm));
        progressBarMarquee = new MarqueeProgressBarControl();
        lblState = new LabelControl();
        buttonCancel = new SimpleButton();
        progressBar = new ProgressBarControl();
        imageListBoxControl1 = new ImageListBoxControl();
        imageList1 = new ImageList(components);
        defaultLookAndFeel1 = new DefaultLookAndFeel(components);
        ((ISupportInitialize)progressBarMarquee.Properties).BeginInit();
        ((ISupportInitialize)progressBar.Properties).BeginInit();
        ((ISupportInitialize)imageListBoxControl1).BeginInit();
        SuspendLayout();
        // 
        // progressBarMarquee
        // 
        resources.ApplyResources(progressBarMarquee, "progressBarMarquee");
        progressBarMarquee.Name = "progressBarMarquee";
        // 
        // lblState
        // 
        resources.ApplyResources(lblState, "lblState");
        lblState.Appearance.Options.UseTextOptions = true;
        lblState.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
        lblState.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        lblState.Name = "lblState";
        // 
        // buttonCancel
        // 
        resources.ApplyResources(buttonCancel, "buttonCancel");
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Click += buttonCancel_Click;
        // 
        // progressBar
        // 
        resources.ApplyResources(progressBar, "progressBar");
        progressBar.Name = "progressBar";
        // 
        // imageListBoxControl1
        // 
        resources.ApplyResources(imageListBoxControl1, "imageListBoxControl1");
        imageListBoxControl1.ImageList = imageList1;
        imageListBoxControl1.Name = "imageListBoxControl1";
        imageListBoxControl1.TabStop = false;
        // 
        // imageList1
        // 
        imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
        imageList1.TransparentColor = Color.Magenta;
        imageList1.Images.SetKeyName(0, "dialog-ok.ico");
        imageList1.Images.SetKeyName(1, "dialog-information.ico");
        imageList1.Images.SetKeyName(2, "dialog-error.ico");
        // 
        // ProgressForm
        // 
        resources.ApplyResources(this, "$this");
        Controls.Add(imageListBoxControl1);
        Controls.Add(progressBar);
        Controls.Add(buttonCancel);
        Controls.Add(lblState);
        Controls.Add(progressBarMarquee);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "ProgressForm";
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        TopMost = true;
        ((ISupportInitialize)progressBarMarquee.Properties).EndInit();
        ((ISupportInitialize)progressBar.Properties).EndInit();
        ((ISupportInitialize)imageListBoxControl1).EndInit();
        ResumeLayout(false);
    }

    #endregion
}
