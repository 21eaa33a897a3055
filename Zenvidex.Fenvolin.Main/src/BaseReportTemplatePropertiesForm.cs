/*
 * Edits the properties of one report template: name and comment, each editor bound to the
 * template held in DataSource.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm, Caption("Fenvolin_Main_BaseReportTemplatePropertiesForm_Properties"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ReportTemplate")]
    public class BaseReportTemplatePropertiesForm : BaseEditForm
    {
        protected TextEditCtrl nameTextEditCtrl;
        protected MemoEditCtrl commentMemoEditCtrl;

        public BaseReportTemplatePropertiesForm()
        {
            InitializeComponent();
        }

        public BaseReportTemplatePropertiesForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            nameTextEditCtrl.Bind(DataSource["Name"]);
            commentMemoEditCtrl.Bind(DataSource["Comment"]);
        }

        private void InitializeComponent()
        {
            nameTextEditCtrl = new TextEditCtrl();
            commentMemoEditCtrl = new MemoEditCtrl();
            layoutControl.Controls.Add(nameTextEditCtrl);
            Root.AddItem(string.Empty, nameTextEditCtrl);
            layoutControl.Controls.Add(commentMemoEditCtrl);
            Root.AddItem(string.Empty, commentMemoEditCtrl);
        }
    }
}
