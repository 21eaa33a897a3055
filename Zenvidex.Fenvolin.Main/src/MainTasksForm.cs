/*
 * Edits one task: notation, start and finish dates and comment, each editor bound to the task
 * held in DataSource.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm, Caption("Fenvolin_Main_TaskForm_Task"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Task")]
    public class MainTasksForm : BaseEditForm
    {
        protected TextEditCtrl notationTextEditCtrl;
        protected DateEditCtrl startDateEditCtrl;
        protected DateEditCtrl finishDateEditCtrl;
        protected MemoEditCtrl commentMemoEditCtrl;

        public MainTasksForm()
        {
            InitializeComponent();
        }

        public MainTasksForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            var item = (BaseTask)DataSource;
            notationTextEditCtrl.Bind(item.Notation);
            startDateEditCtrl.Bind(item.StartDate);
            finishDateEditCtrl.Bind(item.FinishDate);
            commentMemoEditCtrl.Bind(item.Comment);
        }

        private void InitializeComponent()
        {
            notationTextEditCtrl = new TextEditCtrl();
            startDateEditCtrl = new DateEditCtrl();
            finishDateEditCtrl = new DateEditCtrl();
            commentMemoEditCtrl = new MemoEditCtrl();
            layoutControl.Controls.Add(notationTextEditCtrl);
            Root.AddItem(string.Empty, notationTextEditCtrl);
            layoutControl.Controls.Add(startDateEditCtrl);
            Root.AddItem(string.Empty, startDateEditCtrl);
            layoutControl.Controls.Add(finishDateEditCtrl);
            Root.AddItem(string.Empty, finishDateEditCtrl);
            layoutControl.Controls.Add(commentMemoEditCtrl);
            Root.AddItem(string.Empty, commentMemoEditCtrl);
        }
    }
}
