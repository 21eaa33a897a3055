/*
 * Edits one program file record: its folder, name, version and description, each bound to the
 * field of the same name. The file's contents are loaded by ProgramFilesGridForm.CreateNewItem.
 */
namespace Zenvidex.Fenvolin.Admin
{
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    using DevExpress.XtraLayout;
    using System.ComponentModel;

    [Caption("Fenvolin_Admin_LangId_FileProperties"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ProgramFiles"), DetailForm]
    public class ProgramFileForm : BaseEditForm
    {
        private IContainer components;
        private TextEditCtrl txtFolder;
        private TextEditCtrl txtName;
        private TextEditCtrl txtVersion;
        private MemoEditCtrl memoDescription;

        public ProgramFileForm(IExtensibleApplication app) : base(app)
        {
            this.InitializeComponent();
        }

        protected override void BindControls()
        {
            this.txtFolder.Bind(base.DataSource["Folder"]);
            this.txtName.Bind(base.DataSource["Name"]);
            this.txtVersion.Bind(base.DataSource["Version"]);
            this.memoDescription.Bind(base.DataSource["Description"]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.txtFolder = new TextEditCtrl { Name = "txtFolder" };
            this.txtName = new TextEditCtrl { Name = "txtName" };
            this.txtVersion = new TextEditCtrl { Name = "txtVersion" };
            this.memoDescription = new MemoEditCtrl { Name = "memoDescription" };
            base.layoutControl.SuspendLayout();
            this.SuspendLayout();
            base.layoutControl.Controls.Add(this.txtFolder);
            base.layoutControl.Controls.Add(this.txtName);
            base.layoutControl.Controls.Add(this.txtVersion);
            base.layoutControl.Controls.Add(this.memoDescription);
            base.Root.AddItem(string.Empty, this.txtFolder);
            base.Root.AddItem(string.Empty, this.txtName);
            base.Root.AddItem(string.Empty, this.txtVersion);
            base.Root.AddItem(string.Empty, this.memoDescription);
            this.Name = "ProgramFileForm";
            base.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
