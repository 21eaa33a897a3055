/*
 * Administrator screen with two option editors, one for the database's logging option and one for
 * its file-linking option. Each editor is driven by its own edit strategy, built from the
 * application. A toolbar command bound to F5 reloads both editors under a wait cursor. The group
 * boxes are positioned with scaling at construction and again after saved form settings are
 * restored.
 */
using System.IO;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [MainForm]
    [Caption("Vogbit_Main_Database_DatabaseManagement")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "DatabaseSettings")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "DatabaseSettings32")]
    public class DatabaseManagementForm : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private GroupControl filesGroupCtrl;
        private GroupControl loggingGroupCtrl;
        private DatabaseOptionComboEditCtrl filesOptionEditCtrl;
        private DatabaseOptionComboEditCtrl loggingOptionEditCtrl;

        /// <summary>
        /// Creates the controls only; with no application, the option editors get no strategy and
        /// the toolbar is not built.
        /// </summary>
        public DatabaseManagementForm()
        {
            InitializeComponent();
        }

        public DatabaseManagementForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
            // The group captions are replaced with translated text, overriding the fixed captions
            // set in InitializeComponent.
            loggingGroupCtrl.Text = (string)(Translate)"Vogbit_Main_Database_LoggingOption";
            filesGroupCtrl.Text = (string)(Translate)"Vogbit_Main_Database_FilesOption";
            loggingOptionEditCtrl.Initialize(new LoggingOptionEditStrategy(app.Application));
            filesOptionEditCtrl.Initialize(new FilesOptionEditStrategy(app.Application));
            InitializeToolbar();
            ResizeControlsHighDpi();
        }

        private void InitializeToolbar()
        {
            // The command goes into the data category, is also added to the main toolbar, and gets
            // F5 as its shortcut.
            var cat = BarCategories.Add(CategoryConst.Data, "VOGBIT_DATABASECOMMAND_CATEGORY");

            var executeCommand = BarCommands.AddButtonCommand(
                "DatabaseConsole.Execute",
                cat,
                "VOGBIT_CAPTION_EXECUTE",
                false);
            executeCommand.IconGlyph = (System.Drawing.Image)CommonResources.Resources["Execute.ico"];
            executeCommand.ActionExecute += OnActionExecuted;
            executeCommand.Shortcut = HotKeyEditBox.CreateShortCut(Keys.F5, false, false, false);
            executeCommand.ToolTip = "VOGBIT_DATABASECONSOLE_EXECUTE";
            MainToolBar.AddCommand(executeCommand.ItemId, "VOGBIT_CAPTION_EXECUTE", true);
        }

        public override void RestoreFormSettings(IExtensibleSettingsNode formNode)
        {
            // The base restore runs first, and then the scaled group bounds are applied again, so
            // they are the last bounds set.
            base.RestoreFormSettings(formNode);
            ResizeControlsHighDpi();
        }

        private void ResizeControlsHighDpi()
        {
            // Both groups have the same 500 by 158 size and are stacked at y 18 and y 191 before
            // scaling.
            loggingGroupCtrl.SetBoundsWithScale(17, 18, 500, 158);
            filesGroupCtrl.SetBoundsWithScale(17, 191, 500, 158);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseManagementForm));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.filesGroupCtrl = new GroupControl();
            this.filesOptionEditCtrl = new DatabaseOptionComboEditCtrl();
            this.loggingGroupCtrl = new GroupControl();
            this.loggingOptionEditCtrl = new DatabaseOptionComboEditCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filesGroupCtrl)).BeginInit();
            this.filesGroupCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loggingGroupCtrl)).BeginInit();
            this.loggingGroupCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // designSaveBars
            // 
            ((DesignSaveBase)this.designSaveBars).Stream = (Stream)resources.GetObject("designSaveBars.Stream");
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.filesGroupCtrl);
            this.panelControl1.Controls.Add(this.loggingGroupCtrl);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1485, 998);
            this.panelControl1.TabIndex = 2;
            // 
            // filesGroupCtrl
            // 
            this.filesGroupCtrl.Controls.Add(this.filesOptionEditCtrl);
            this.filesGroupCtrl.Location = new System.Drawing.Point(17, 191);
            this.filesGroupCtrl.Name = "filesGroupCtrl";
            this.filesGroupCtrl.Size = new System.Drawing.Size(500, 158);
            this.filesGroupCtrl.TabIndex = 2;
            this.filesGroupCtrl.Text = "Files";
            // 
            // filesOptionEditCtrl
            // 
            this.filesOptionEditCtrl.Location = new System.Drawing.Point(3, 24);
            this.filesOptionEditCtrl.Margin = new System.Windows.Forms.Padding(1);
            this.filesOptionEditCtrl.Name = "filesOptionEditCtrl";
            this.filesOptionEditCtrl.Size = new System.Drawing.Size(494, 131);
            this.filesOptionEditCtrl.TabIndex = 0;
            // 
            // loggingGroupCtrl
            // 
            this.loggingGroupCtrl.Controls.Add(this.loggingOptionEditCtrl);
            this.loggingGroupCtrl.Location = new System.Drawing.Point(17, 18);
            this.loggingGroupCtrl.Name = "loggingGroupCtrl";
            this.loggingGroupCtrl.Size = new System.Drawing.Size(500, 158);
            this.loggingGroupCtrl.TabIndex = 1;
            this.loggingGroupCtrl.Text = "Logging";
            // 
            // loggingOptionEditCtrl
            // 
            this.loggingOptionEditCtrl.Location = new System.Drawing.Point(3, 24);
            this.loggingOptionEditCtrl.Margin = new System.Windows.Forms.Padding(1);
            this.loggingOptionEditCtrl.Name = "loggingOptionEditCtrl";
            this.loggingOptionEditCtrl.Size = new System.Drawing.Size(494, 108);
            this.loggingOptionEditCtrl.TabIndex = 0;
            // 
            // DatabaseManagementForm
            // 
            this.Controls.Add(this.panelControl1);
            this.Name = "DatabaseManagementForm";
            this.Size = new System.Drawing.Size(1485, 998);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filesGroupCtrl)).EndInit();
            this.filesGroupCtrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loggingGroupCtrl)).EndInit();
            this.loggingGroupCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void OnActionExecuted(object sender, ActionExecuteEventArgs args)
        {
            // The finally block resets the wait cursor even when a reload throws. Logging is
            // reloaded before files, so if the logging reload throws, the files editor is not
            // reloaded.
            try
            {
                ExtensibleApplication.SetWaitCursor(true);
                loggingOptionEditCtrl.Reload();
                filesOptionEditCtrl.Reload();
            }
            finally
            {
                ExtensibleApplication.SetWaitCursor(false);
            }
        }
    }
}
