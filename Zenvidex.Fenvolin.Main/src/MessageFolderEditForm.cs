/*
 * Edits one message folder: its name, the editor bound to the folder held in DataSource.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm, Caption("Fenvolin_Main_Messages_Folders"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MessageFolder")]
    public class MessageFolderEditForm : BaseEditForm
    {
        protected TextEditCtrl nameTextEditCtrl;

        public MessageFolderEditForm()
        {
            InitializeComponent();
        }

        public MessageFolderEditForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            nameTextEditCtrl.Bind(((MessageFolder)DataSource).Name);
        }

        private void InitializeComponent()
        {
            nameTextEditCtrl = new TextEditCtrl();
            layoutControl.Controls.Add(nameTextEditCtrl);
            Root.AddItem(string.Empty, nameTextEditCtrl);
        }
    }
}
