/*
 * Edits one custom object type: its name, bound to the type held in DataSource.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm, Caption("Fenvolin_Main_CustomObjectTypesForm_CustomObjectType"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ObjectType")]
    public class CustomObjectTypeForm : BaseEditForm
    {
        protected TextEditCtrl nameTextEditCtrl;

        public CustomObjectTypeForm()
        {
            InitializeComponent();
        }

        public CustomObjectTypeForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            nameTextEditCtrl.Bind(DataSource["Name"]);
        }

        private void InitializeComponent()
        {
            nameTextEditCtrl = new TextEditCtrl();
            layoutControl.Controls.Add(nameTextEditCtrl);
            Root.AddItem(string.Empty, nameTextEditCtrl);
        }
    }
}
