/*
 * Edits one attached form: its caption and visibility, each editor bound to the row held in
 * DataSource.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm, Caption("Fenvolin_Main_AttachedPlugInFormForm_AttachedForm"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "DetailForm")]
    public class AttachedPlugInFormForm : BaseEditForm
    {
        protected TextEditCtrl captionTextEditCtrl;
        protected CheckEditCtrl visibleCheckEditCtrl;

        public AttachedPlugInFormForm()
        {
            InitializeComponent();
        }

        public AttachedPlugInFormForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            var item = (AttachedPlugInFormBizObject)DataSource;
            captionTextEditCtrl.Bind(item.Caption);
            visibleCheckEditCtrl.Bind(item.Visible);
        }

        private void InitializeComponent()
        {
            captionTextEditCtrl = new TextEditCtrl();
            visibleCheckEditCtrl = new CheckEditCtrl();
            layoutControl.Controls.Add(captionTextEditCtrl);
            Root.AddItem(string.Empty, captionTextEditCtrl);
            layoutControl.Controls.Add(visibleCheckEditCtrl);
            Root.AddItem(string.Empty, visibleCheckEditCtrl);
        }
    }
}
