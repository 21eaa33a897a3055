/*
 * Shows an error to the user as a dialog and builds the text reports behind it. A static ShowError
 * overload creates the dialog, positions it through a setup callback and shows it modally. The
 * constructor takes the exception apart: the unwrapped root exception gives the short message, and
 * ExceptionDetailsTextStatic builds the full report, recursing through inner exceptions. The
 * buttons reuse that report text. They can copy it to the clipboard or mail it with a serialized
 * attachment. The static flag _isDialogOpen stops lost-connection errors from stacking a second
 * dialog while one is already showing.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Versioning;
using System.Text;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Tools;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Clipboard = System.Windows.Clipboard;

#endregion

namespace Zenvidex.Fenvolin.Forms
{
    public class ErrorDialog : BaseDialog
    {

        #region Variables

        /// <summary>
        /// Translatable UI strings, created once in the static constructor and read through Value,
        /// so their text follows the current translation.
        /// </summary>
        private static readonly Zenvidex.Fenvolin.Data.TranslateHelper ApplicationErrorText;
        private static readonly Zenvidex.Fenvolin.Data.TranslateHelper ArgumentExceptionText;
        private static readonly Zenvidex.Fenvolin.Data.TranslateHelper VersionTemplate;
        private static readonly Zenvidex.Fenvolin.Data.TranslateHelper AtSourceText;
        private static readonly Zenvidex.Fenvolin.Data.TranslateHelper CallStackText;
        private static readonly Zenvidex.Fenvolin.Data.TranslateHelper ExceptionText;
        private static readonly Zenvidex.Fenvolin.Data.TranslateHelper InnerExceptionText;
        private static readonly Zenvidex.Fenvolin.Data.TranslateHelper MessageText;
        private static readonly Zenvidex.Fenvolin.Data.TranslateHelper SendBugReport;
        private static readonly Zenvidex.Fenvolin.Data.TranslateHelper SenderText;
        /// <summary>
        /// The expanded height of the details memo, captured from the designer layout in the
        /// constructor so that ShowDetails can add it back.
        /// </summary>
        private readonly int _detailsHeight;
        /// <summary>
        /// The form height without the details memo, so ShowDetails can switch between this value
        /// and this value plus _detailsHeight.
        /// </summary>
        private readonly int _initialHeight;
        /// <summary>
        /// The exception as passed in, not unwrapped, so the mail attachment and the clipboard
        /// header use the outermost exception.
        /// </summary>
        private readonly Exception _exception;
        /// <summary>
        /// True only while ShowDialog runs inside the private ShowError, because the finally block
        /// resets it even when ShowDialog throws.
        /// </summary>
        private static bool _isDialogOpen;

        #endregion

        /// <summary>
        /// For designer only
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorDialog()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                ShowApplyButton = false;
                ShowCancelButton = false;
                ShowHelpButton = false;
                // These two heights must be captured before ShowDetails is set below, because its
                // setter computes the form height from them.
                _detailsHeight = richDetails.Height;
                _initialHeight = Height - richDetails.Height;

                // Picks icons by display scaling, so 150% (1.5) uses the normal images and 200%
                // (2.0) uses the @2x images.
                if (Display.GetDisplayScaleFactor() < 1.75f)
                {
                    btnShowDetails.Image = (Image)CommonResources.Resources["ic_details.png"];
                    btnCopyToClipboard.Image = (Image)CommonResources.Resources["ic_clipboard.png"];
                    btnMakeScreenshot.Image = (Image)CommonResources.Resources["ic_camera.png"];
                    btnMailTo.Image = (Image)CommonResources.Resources["ic_mail.png"];
                }
                else
                {
                    btnShowDetails.Image = (Image)CommonResources.Resources["ic_details@2x.png"];
                    btnCopyToClipboard.Image = (Image)CommonResources.Resources["ic_clipboard@2x.png"];
                    btnMakeScreenshot.Image = (Image)CommonResources.Resources["ic_camera@2x.png"];
                    btnMailTo.Image = (Image)CommonResources.Resources["ic_mail@2x.png"];
                }

                // InitializeComponent attaches no Click handler to this button, so it is wired
                // here.
                btnMakeScreenshot.Click += BtnMakeScreenshotOnClick;

                // Starts collapsed; with a designer height of 500 and a memo height of 300, the
                // form shrinks to 200.
                ShowDetails = false;
            }
            // Gives the borderless message memo the form's background so it reads as plain text.
            richMessage.BackColor = BackColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnMakeScreenshotOnClick(object sender, EventArgs e)
        {
            // Captures the whole screen that holds the main form, not just this dialog, and puts
            // the image on the clipboard as a bitmap.
            var bounds = Screen.FromControl(Application.MainForm).Bounds;
            using (var screenshot = new Bitmap(bounds.Width, bounds.Height))
            {
                using (var memoryGraphics = Graphics.FromImage(screenshot))
                {
                    memoryGraphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                }

                Clipboard.SetData(DataFormats.Bitmap, screenshot);
            }

            MessageBox.Show((string)(Translate)"Screenshot file has been copied to clipboard",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ErrorDialog(string captionText, Exception ex) : this()
        {
            // A null exception is rejected with a translated message before any text is built.
            _exception = ex ?? throw new ArgumentNullException(nameof(ex), ArgumentExceptionText.Value);
            Text = string.IsNullOrEmpty(captionText) ? ApplicationErrorText.Value : captionText;

            // The short message uses the unwrapped root cause, while the details below still start
            // from the outer exception, so no wrapper layer is lost from the report.
            var orgException = GetOriginalException(ex);

            richMessage.Text = GetOriginalExceptionText(orgException);
            richDetails.Text = ExceptionDetailsText(ex);
            // Relabels the cancel action, which the parameterless constructor has hidden through
            // ShowCancelButton.
            actnCancel.Text = SendBugReport.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetOriginalExceptionText(Exception exception)
        {
            // For a plugin aggregate, the first line is the aggregate's own message, followed by
            // one line "Plugin:<source> - <message>" per plugin exception, so two failing plugins
            // give three lines.
            if (exception is PlugInErrorAggregateException aggrEx)
            {
                var text = new StringBuilder();
                text.AppendLine(exception.Message);
                foreach (var ex in aggrEx.Exceptions)
                {
                    text.Append("Plugin:").Append(ex.Source).Append(" - ").AppendLine(ex.Message);
                }

                return text.ToString();
            }

            return exception.Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetVersionText()
        {
            // The version comes from the assembly that contains this dialog. The revision is
            // turned into a string with " ()" appended, so placeholder 3 gets text rather than a
            // number.
            var ver = Assembly.GetExecutingAssembly().GetName().Version;
            return string.Format(VersionTemplate.Value, ver.Major, ver.Minor, ver.Build, ver.Revision + " ()");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SendMail(string body, object attach, string subject)
        {
            // Sends to a fixed support recipient; the parameter order differs from the
            // four-argument overload.
            SendMail("support@company.example", subject, body, attach);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SendMail(string mailTo, string subject, string body, object attach)
        {
            var mapi = new Mapi();
            mapi.Reset();
            mapi.AddRecip(string.Empty, mailTo, false);
            // GetTempFileName creates an empty file, which is then renamed to carry a .mapi
            // extension. The file therefore exists when it is opened below with FileMode.Truncate.
            var attachmentName = Path.GetTempFileName();
            System.IO.File.Move(attachmentName, attachmentName + ".mapi");
            attachmentName += ".mapi";
            try
            {
                using (var fs = new FileStream(attachmentName, FileMode.Truncate, FileAccess.Write, FileShare.None))
                {
                    var bf = new BinaryFormatter();
                    // The whole attachment object graph is written to the file with
                    // BinaryFormatter, so every value in it must be serializable.
                    bf.Serialize(fs, attach);
                }

                mapi.Attach(attachmentName);
                // The dialog's window handle is passed so the mail client's window can use this
                // dialog as its parent.
                mapi.Send(subject, body, Handle);
            }
            finally
            {
                // The temporary file is deleted even when serializing or sending throws. The Reset
                // after the try block is reached only on success.
                System.IO.File.Delete(attachmentName);
            }

            mapi.Reset();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Exception GetOriginalException(Exception ex)
        {
            // Unwraps recursively while the runtime type is TargetInvocationException,
            // DBConcurrencyException or CustomException and an inner exception exists. For
            // example, a TargetInvocationException wrapping a CustomException wrapping an
            // IOException yields the IOException.
            if (ex.GetType().In(typeof(TargetInvocationException), typeof(DBConcurrencyException), typeof(CustomException)) && ex.InnerException != null)
            {
                return GetOriginalException(ex.InnerException);
            }

            return ex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Exception GetOriginalExceptionEx(Exception ex)
        {
            // Applies the same unwrapping rule as GetOriginalException.
            if (ex.GetType().In(typeof(TargetInvocationException), typeof(DBConcurrencyException), typeof(CustomException)) && ex.InnerException != null)
            {
                return GetOriginalExceptionEx(ex.InnerException);
            }

            return ex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string ExceptionDetailsText(Exception ex)
        {
            if (ex is PlugInErrorAggregateException aggrEx)
            {
                // A single plugin exception is reported directly, without the separator layout
                // used for several.
                if (aggrEx.Exceptions.Count() == 1)
                {
                    return ExceptionDetailsTextStatic(aggrEx.Exceptions.First(), 0);
                }

                var text = new StringBuilder();
                // Each plugin exception is rendered at level 0, so each entry carries its own
                // version, system info and plugin list block.
                foreach (var plugInEx in aggrEx.Exceptions)
                {
                    text.AppendLine(plugInEx.Message)
                        .AppendLine()
                        .AppendLine(ExceptionDetailsTextStatic(plugInEx, 0))
                        .AppendLine("==================================================")
                        .AppendLine();
                }

                return text.ToString();
            }

            return ExceptionDetailsTextStatic(ex, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ExceptionDetailsTextStatic(Exception ex, int level)
        {
            var text = new StringBuilder();
            text.AppendLine(MessageText.Value).Append("  ").AppendLine(ex.Message);

            // The sender section is written only when a CustomException carries a non-null Sender.
            if (ex is CustomException customException && customException.Sender != null)
            {
                text.AppendLine();
                text.AppendLine(SenderText.Value);
                text.Append("  ");
                text.AppendLine(customException.Sender?.ToString());
                }

            text.AppendLine();
            text.AppendLine(ExceptionText.Value);
            text.Append("  ");
            text.AppendLine(ex.GetType().ToString());
            if (ex is SqlServerException sqlEx)
            {
                text.AppendLine()
                    .AppendLine($"  Error Code: {sqlEx.Code}")
                    .AppendLine($"  SQL Error No. {sqlEx.Number}")
                    .AppendLine($"  Severity: {sqlEx.Severity}")
                    .AppendLine($"  State: {sqlEx.State}")
                    .AppendLine($"  Database: {sqlEx.Database}")
                    .AppendLine($"  Procedure: {sqlEx.Procedure}")
                    .AppendLine($"  Line Number: {sqlEx.LineNumber}");
            }

            text.AppendLine();
            text.AppendLine();
            text.AppendLine(AtSourceText.Value);
            text.Append("  ");
            text.AppendLine(ex.Source);
            if (level == 0)
            {
                text.AppendLine();
                text.AppendLine(GetVersionText());
            }

            // Lists each custom key/value pair on its own line; a null value gives an empty text
            // after the colon.
            if (ex is CustomException cst)
            {
                if (cst.Count > 0)
                {
                    for (var i = 0; i < cst.Count; i++)
                    {
                        text.AppendLine();
                        text.Append(cst[i].Key);
                        text.Append(": ");
                        text.AppendLine(cst[i].Value?.ToString());
                    }
                }
            }

            var exInner = ex.InnerException;
            if (exInner != null)
            {
                text.AppendLine();
                text.Append(InnerExceptionText);
                text.Append(": ");
                text.AppendLine(exInner.Message);
            }

            text.AppendLine();
            text.Append(CallStackText);
            text.AppendLine();
            text.AppendLine(ex.StackTrace);
            if (exInner != null)
            {
                text.AppendLine();
                text.Append("##########################");
                text.AppendLine();
                text.AppendLine();
                // Recursion ends at the first exception without an inner exception. Each level is
                // separated by a line of hash signs.
                text.AppendLine(ExceptionDetailsTextStatic(exInner, level + 1));
            }

            // System and plugin information is appended only at the top level, after all nested
            // inner exception reports.
            if (level == 0)
            {
                text.AppendLine();
                text.AppendLine(SystemInfo.GetAllInfo(Application.CurrentInstance, true));

                text.AppendLine();
                    text.AppendLine(SystemInfo.GetPlugIns());
                }

            return text.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult ShowError(Form owner, string captionText, Exception ex, string skinName = null)
        {
            // The callback runs after the dialog is built and before it is shown. It applies an
            // optional skin and sets the owner. It falls back to screen centering only when no
            // owner is given.
            return ShowError(captionText, ex, ed =>
            {
                if (skinName != null)
                {
                    ed.LookAndFeel.SetSkinStyle(skinName);
                }

                ed.Owner = owner;
                if (owner == null)
                {
                    ed.StartPosition = FormStartPosition.CenterScreen;
                }
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DialogResult ShowError(string captionText, Exception ex, Action<ErrorDialog> initDialog)
        {
            // A BreakExecutionException is never shown and reports OK to the caller.
            if (ex is BreakExecutionException)
            {
                return DialogResult.OK;
            }

            // While another error dialog is open, a lost-connection error is dropped with Ignore
            // instead of opening a second dialog.
            if (_isDialogOpen && ex is Data.Licensing.LostInternetConnectionException)
            {
                return DialogResult.Ignore;
            }

            using (var ed = new ErrorDialog(captionText, ex))
            {
                initDialog(ed);
                // The default cursor is shown while the modal dialog is up, whatever cursor the
                // caller had set.
                using (CustomCursor.Enter(Cursors.Default))
                {
                    try
                    {
                        _isDialogOpen = true;
                        return ed.ShowDialog();
                    }
                    finally
                    {
                        _isDialogOpen = false;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult ShowError(Screen owner, string captionText, Exception ex)
        {
            return ShowError(captionText, ex, ed =>
            {
                if (owner == null)
                {
                    return;
                }

                // Centers the dialog in the given screen's working area and clamps it to the area's
                // edge. With a width of 1920 at origin 0 and a dialog of 600 this gives 660, and a
                // dialog wider than the area gets the area's left edge. The offsets are taken from
                // the working area's location.
                ed.Left = Math.Max(owner.WorkingArea.Left, owner.WorkingArea.Left + (owner.WorkingArea.Width - ed.Width) / 2);
                ed.Top = Math.Max(owner.WorkingArea.Top, owner.WorkingArea.Top + (owner.WorkingArea.Height - ed.Height) / 2);
                ed.StartPosition = FormStartPosition.Manual;
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExceptionAsText(Exception ex)
        {
            return ExceptionDetailsTextStatic(ex, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Rectangle AlignButtonsAndGetFreeRectangle()
        {
            var r = base.AlignButtonsAndGetFreeRectangle();
            // Centers OK vertically against the details button. With that button at top 400 and
            // height 60 and OK 24 high, OK goes to 418.
            btnOK.Top = btnShowDetails.Top + (btnShowDetails.Height - btnOK.Height) / 2;
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object SerializeToStream(Exception exception)
        {
            // The exception is SOAP-serialized into an in-memory stream. The stream is returned as
            // object so it can sit in the attachment dictionary.
            var stream = new MemoryStream();
            var formatter = new SoapFormatter();
            formatter.Serialize(stream, exception);
            return stream;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnMailTo_Click(object sender, EventArgs e)
        {
            var body = richDetails.Text;
            // The mail body is the details text as shown. The attachment adds the serialized
            // exception, version, plugins, OS, local time and culture settings.
            var attachObj = new Dictionary<string, object>
            {
                {"details", body},
                {"exception", SerializeToStream(_exception)},
                {"version", Configuration.V3},
                {"plugins", MainForm.PlugInMgr.PlugInsShortInfo()},
                {"os", Environment.OSVersion.VersionString},
                {"iso_date", DateTime.Now},
                {"culture", Application.CurrentInstance.Culture},
                {"CultureInfo/InstalledUICulture", CultureInfo.InstalledUICulture.Name},
                {"CultureInfo/CurrentCulture", CultureInfo.CurrentCulture.Name},
                {"CultureInfo/CurrentUICulture", CultureInfo.CurrentUICulture.Name}
            };

            // Adds every public property of Configuration under a "Configuration." prefix so no
            // key collides with the fixed keys above. It reads each one with a null target, so
            // each must be static and non-null.
            foreach (var p in (typeof(Configuration)).GetProperties())
            {
                attachObj.Add("Configuration." + p.Name, p.GetValue(null, null).ToString());
            }

            try
            {
                // The subject is "[<name>(<version>)] [exc] <message>", built from the outer
                // exception's message.
                SendMail(body, attachObj, $"[{Configuration.Name}({Configuration.V3})] [exc] {_exception.Message}");
            }
            catch (Exception)
            {
                // Cancel
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCopyToClipboard_Click(object sender, EventArgs e)
        {
            // The previous cursor is saved so the finally block restores it even if the clipboard
            // call throws.
            var cur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The clipboard text is a header line with the outer exception's message followed
                // by the full details text.
                Clipboard.SetText("# Casos Error details " + _exception.Message + "\r\n" + richDetails.Text);
            }
            finally
            {
                Cursor.Current = cur;
            }
        }

        protected bool ShowDetails
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => richDetails.Visible;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only the memo's visibility and the form height change. The report text stays in
                // richDetails, so copy and mail work while it is collapsed.
                richDetails.Visible = value;
                Height = value ? _initialHeight + _detailsHeight : _initialHeight;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnShowDetails_Click(object sender, EventArgs e)
        {
            // Toggles between the collapsed and expanded heights captured in the constructor.
            ShowDetails = !ShowDetails;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when present, then lets the base dialog
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region --[ Windows Form Designer generated code ]--

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorDialog));
            this.btnShowDetails = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopyToClipboard = new DevExpress.XtraEditors.SimpleButton();
            this.btnMailTo = new DevExpress.XtraEditors.SimpleButton();
            this.richDetails = new DevExpress.XtraEditors.MemoEdit();
            this.richMessage = new DevExpress.XtraEditors.MemoEdit();
            this.btnMakeScreenshot = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.richDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richMessage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // actnHelp
            // 
            this.actnHelp.Enabled = false;
            resources.ApplyResources(this.actnHelp, "actnHelp");
            // 
            // actnApply
            // 
            resources.ApplyResources(this.actnApply, "actnApply");
            // 
            // actnOK
            // 
            resources.ApplyResources(this.actnOK, "actnOK");
            // 
            // actnUpdate
            // 
            resources.ApplyResources(this.actnUpdate, "actnUpdate");
            // 
            // btnShowDetails
            // 
            this.btnShowDetails.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            resources.ApplyResources(this.btnShowDetails, "btnShowDetails");
            this.btnShowDetails.Name = "btnShowDetails";
            this.btnShowDetails.Click += new System.EventHandler(this.btnShowDetails_Click);
            // 
            // btnCopyToClipboard
            // 
            resources.ApplyResources(this.btnCopyToClipboard, "btnCopyToClipboard");
            this.btnCopyToClipboard.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnCopyToClipboard.Name = "btnCopyToClipboard";
            this.btnCopyToClipboard.Click += new System.EventHandler(this.btnCopyToClipboard_Click);
            // 
            // btnMailTo
            // 
            resources.ApplyResources(this.btnMailTo, "btnMailTo");
            this.btnMailTo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnMailTo.Name = "btnMailTo";
            this.btnMailTo.Click += new System.EventHandler(this.btnMailTo_Click);
            // 
            // richDetails
            // 
            resources.ApplyResources(this.richDetails, "richDetails");
            this.richDetails.Name = "richDetails";
            this.richDetails.Properties.ReadOnly = true;
            this.richDetails.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.richDetails.Properties.WordWrap = false;
            // 
            // richMessage
            // 
            resources.ApplyResources(this.richMessage, "richMessage");
            this.richMessage.Name = "richMessage";
            this.richMessage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.richMessage.Properties.Appearance.Options.UseBackColor = true;
            this.richMessage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.richMessage.Properties.ReadOnly = true;
            this.richMessage.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // btnMakeScreenshot
            // 
            resources.ApplyResources(this.btnMakeScreenshot, "btnMakeScreenshot");
            this.btnMakeScreenshot.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnMakeScreenshot.Name = "btnMakeScreenshot";
            // 
            // ErrorDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnMakeScreenshot);
            this.Controls.Add(this.btnShowDetails);
            this.Controls.Add(this.btnCopyToClipboard);
            this.Controls.Add(this.btnMailTo);
            this.Controls.Add(this.richDetails);
            this.Controls.Add(this.richMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ErrorDialog.IconOptions.Icon")));
            this.Name = "ErrorDialog";
            this.Controls.SetChildIndex(this.richMessage, 0);
            this.Controls.SetChildIndex(this.richDetails, 0);
            this.Controls.SetChildIndex(this.btnMailTo, 0);
            this.Controls.SetChildIndex(this.btnCopyToClipboard, 0);
            this.Controls.SetChildIndex(this.btnShowDetails, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.btnMakeScreenshot, 0);
            ((System.ComponentModel.ISupportInitialize)(this.richDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richMessage.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Fields

        private IContainer components;
        /// <summary>
        /// Both memos are read-only. richMessage holds the unwrapped message, and richDetails holds
        /// the full report that the copy and mail buttons send.
        /// </summary>
        protected MemoEdit richDetails;
        protected MemoEdit richMessage;
        protected SimpleButton btnShowDetails;
        protected SimpleButton btnCopyToClipboard;
        protected SimpleButton btnMailTo;
        protected SimpleButton btnMakeScreenshot;

        #endregion

        /// <summary>
        /// Creates the translatable strings once before first use. VersionTemplate takes four
        /// placeholders, which GetVersionText fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ErrorDialog()
        {
            ApplicationErrorText = new Zenvidex.Fenvolin.Data.TranslateHelper("Application Error", true, "306283");
            ArgumentExceptionText = new Zenvidex.Fenvolin.Data.TranslateHelper("Exception object cant be null", true, "306371");
            VersionTemplate = new Zenvidex.Fenvolin.Data.TranslateHelper("Casos version \u0007 {0}.{1:00}.{2:0000}.{3}", true, "306400");
            AtSourceText = new Zenvidex.Fenvolin.Data.TranslateHelper("At source", true, "306402");
            CallStackText = new Zenvidex.Fenvolin.Data.TranslateHelper("Call stack", true, "306422");
            ExceptionText = new Zenvidex.Fenvolin.Data.TranslateHelper("Exception", true, "306428");
            InnerExceptionText = new Zenvidex.Fenvolin.Data.TranslateHelper("Inner exception", true, "306430");
            MessageText = new Zenvidex.Fenvolin.Data.TranslateHelper("Message", true, "306432");
            SendBugReport = new Zenvidex.Fenvolin.Data.TranslateHelper("Send bug report...", true, "306434");
            SenderText = new Zenvidex.Fenvolin.Data.TranslateHelper("Sender", true, "306446");
        }
    }
}
