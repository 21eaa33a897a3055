/*
 * Edits one event type: notation and name, each editor bound to the event type held in
 * DataSource.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm, Caption("Fenvolin_Main_EventTypeEditForm_EventTypeProperties"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "EventType")]
    public class EventTypeEditForm : BaseEditForm
    {
        protected TextEditCtrl notationTextEditCtrl;
        protected MemoEditCtrl nameMemoEditCtrl;

        public EventTypeEditForm()
        {
            InitializeComponent();
        }

        public EventTypeEditForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            var item = (EventType)DataSource;
            notationTextEditCtrl.Bind(item.Notation);
            nameMemoEditCtrl.Bind(item.Name);
        }

        private void InitializeComponent()
        {
            notationTextEditCtrl = new TextEditCtrl();
            nameMemoEditCtrl = new MemoEditCtrl();
            layoutControl.Controls.Add(notationTextEditCtrl);
            Root.AddItem(string.Empty, notationTextEditCtrl);
            layoutControl.Controls.Add(nameMemoEditCtrl);
            Root.AddItem(string.Empty, nameMemoEditCtrl);
        }
    }
}
