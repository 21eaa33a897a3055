/*
 * Shows one logged event: its caption and description, each editor bound to the event held in
 * DataSource.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm, Caption("Fenvolin_Main_EventEditForm_Event"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Event")]
    public class EventEditForm : BaseEditForm
    {
        protected TextEditCtrl captionTextEditCtrl;
        protected MemoEditCtrl descriptionMemoEditCtrl;

        public EventEditForm()
        {
            InitializeComponent();
        }

        public EventEditForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            captionTextEditCtrl.Bind(DataSource["EventTypeNotation"]);
            descriptionMemoEditCtrl.Bind(DataSource["Description"]);
        }

        private void InitializeComponent()
        {
            captionTextEditCtrl = new TextEditCtrl();
            descriptionMemoEditCtrl = new MemoEditCtrl();
            layoutControl.Controls.Add(captionTextEditCtrl);
            Root.AddItem(string.Empty, captionTextEditCtrl);
            layoutControl.Controls.Add(descriptionMemoEditCtrl);
            Root.AddItem(string.Empty, descriptionMemoEditCtrl);
        }
    }
}
