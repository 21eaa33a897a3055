/*
 * Shows a read-only report of the failure stored in the application context and offers only a
 * Close button. Initialize sets the texts and buttons. Activate clears the dialog type on both the
 * add and remove sequence entries before the base activation runs. UpdateView builds the report
 * once from several parts of the context: the exception with reflection wrappers removed, the
 * optional comment, the system details, the SQL Server version and the feature summary. A key
 * handler on the text box supplies Ctrl+A and Ctrl+C.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Installer;

namespace Zenvidex.Fenvolin.Installer
{
    /// <summary>
    /// Error dialog.
    /// </summary>
    public class ErrorDialog : TitleDialog
    {
        #region Constructors.

        /// <summary>
        /// Constructor.
        /// </summary>
        public ErrorDialog()
        {
            this.InitializeComponent();

            // The handler is attached after InitializeComponent, because the text box only exists
            // from that point.
            this.ErrorTextBox.KeyDown += new KeyEventHandler(this.ErrorTextBox_KeyDown);
            // Starting empty matters, since UpdateView builds the report only while the text is
            // empty.
            this.ErrorTextBox.Text = string.Empty;
        }

        #endregion

        #region Event handling methods.

        /// <summary>
        /// Ctrl+A selects all text and Ctrl+C copies the selection. Both mark the event handled and
        /// suppress the key press so the control does no further processing. Any other key,
        /// including Ctrl with another letter, falls through with Handled false and gets default
        /// handling.
        /// </summary>
        void ErrorTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.A)
                {
                    this.ErrorTextBox.SelectAll();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }

                if (e.KeyCode == Keys.C)
                {
                    this.ErrorTextBox.Copy();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }
            }

            e.Handled = false;
        }

        #endregion

        #region BaseDialog overrided methods.

        /// <summary>
        /// Initializes the dialog.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            this.Title = Translate.Error_ErrorOccured;
            this.Description = Translate.Error_Description;

            // Only Close is shown and enabled, so no Next or Back button is offered on this page.
            this.VisibleButtons = DialogButtons.Close;
            this.EnabledButtons = DialogButtons.Close;
        }

        /// <summary>
        /// Activates the dialog.
        /// </summary>
        /// <returns></returns>
        protected override bool Activate()
        {
            // Reset, not to be poped up html error dialog again.
            Application.Sequence[Localized.ActionNameForAdd].DialogType = null;
            // The remove entry is cleared as well as the add entry, so the reset covers whichever
            // action the wizard was running.
            Application.Sequence[Localized.ActionNameForRemove].DialogType = null;

            return base.Activate();
        }

        /// <summary>
        /// Updates the view.
        /// </summary>
        protected override void UpdateView()
        {
            base.UpdateView();

            // The report is built only once, so later refreshes do not reassign Text and reset the
            // user's selection.
            if (!string.IsNullOrEmpty(this.ErrorTextBox.Text))
            {
                return;
            }

            // Gets the detailed message of exception.
            var exception = this.GetActualError(((IErrorInfo)Application.Context).Exception);

            // A null comment leaves the comments section out of the report.
            var comments = ((IErrorInfo)Application.Context).Comment;

            var sb = new StringBuilder();
            // Holds the program name on its own line, followed by the system info. It is later
            // passed to the Error_Info format string.
            sb.AppendLine(CommonProductInfo.ProgramName).Append(EnvironmentEx.GetSystemInfo());

            var sqlServerVersion = ((IConnectInfoContext)Application.Context).SqlServerVersion;
            // A missing version is skipped; a present one goes on a new line after the system
            // info.
            if (sqlServerVersion != null)
            {
                sb.AppendLine().Append(sqlServerVersion);
            }

            var sb_exception = new StringBuilder();
            // The block starts with the full type name and message of the unwrapped exception,
            // then a blank line, then the formatted system details.
            sb_exception.AppendLine(exception.GetType().FullName).AppendLine(exception.Message)
                .AppendLine().Append(string.Format(Translate.Error_Info, sb));

            if (comments != null)
            {
                sb_exception.AppendLine().AppendLine(Translate.Common_Comments + ':').Append(comments);
            }

            var sb_message = new StringBuilder();

            sb_message.AppendLine().AppendLine(Application.Features.GetReadyToInstallInfo());

            // The format receives three arguments in order: the exception block, the unwrapped
            // exception's stack trace and the feature summary.
            this.ErrorTextBox.Text = string.Format(Translate.Error_Message_Format,
                sb_exception, exception.StackTrace, sb_message);
        }

        /// <summary>
        /// Recursively strips TargetInvocationException layers that carry an inner exception, so
        /// the report names the exception thrown inside the invoked member. For example,
        /// TargetInvocationException wrapping TargetInvocationException wrapping IOException yields
        /// the IOException. A wrapper with no inner exception is returned as is.
        /// </summary>
        System.Exception GetActualError(System.Exception ex)
        {
            if (ex is System.Reflection.TargetInvocationException && ex.InnerException != null)
            {
                return this.GetActualError(ex.InnerException);
            }
            else
            {
                return ex;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on explicit disposal, not on the finalizer path.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zenvidex.Fenvolin.Installer.ErrorDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.ErrorTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // ErrorTextBox
            // 
            this.ErrorTextBox.AccessibleDescription = null;
            this.ErrorTextBox.AccessibleName = null;
            resources.ApplyResources(this.ErrorTextBox, "ErrorTextBox");
            this.ErrorTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ErrorTextBox.BackgroundImage = null;
            this.ErrorTextBox.Font = null;
            this.ErrorTextBox.Name = "ErrorTextBox";
            this.ErrorTextBox.ReadOnly = true;
            // 
            // ErrorDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.ErrorTextBox);
            this.Controls.Add(this.label1);
            this.Name = "ErrorDialog";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.ErrorTextBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Fields.

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its text also serves as the marker that the report has already been built.
        /// </summary>
        private System.Windows.Forms.TextBox ErrorTextBox;
        protected System.Windows.Forms.Label label1;

        #endregion
    }
}
