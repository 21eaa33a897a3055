/*
 * Edits one consumed resource: nomenclature, serial number, batch and quantity, each editor bound
 * to the resource held in DataSource.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm, Caption("Fenvolin_Main_ConsumedResourcesForm_ConsumedResource"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ConsumedResources")]
    public class ConsumedResourcesForm : BaseEditForm
    {
        protected NomenclatureLookupCtrl nomenclatureLookupCtrl;
        protected SerialNumberLookupCtrl serialNumberLookupCtrl;
        protected PartiesLookupCtrl partiesLookupCtrl;
        protected NumberEditCtrl quantityNumberEditCtrl;

        public ConsumedResourcesForm()
        {
            InitializeComponent();
        }

        public ConsumedResourcesForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            var item = (ConsumedResource)DataSource;
            nomenclatureLookupCtrl.Bind(item.NomenclatureID);
            serialNumberLookupCtrl.Bind(item.SerialNumberID);
            partiesLookupCtrl.Bind(item.NomenclatureBatchID);
            quantityNumberEditCtrl.Bind(item.Quantity);
        }

        private void InitializeComponent()
        {
            nomenclatureLookupCtrl = new NomenclatureLookupCtrl();
            serialNumberLookupCtrl = new SerialNumberLookupCtrl();
            partiesLookupCtrl = new PartiesLookupCtrl();
            quantityNumberEditCtrl = new NumberEditCtrl();
            layoutControl.Controls.Add(nomenclatureLookupCtrl);
            Root.AddItem(string.Empty, nomenclatureLookupCtrl);
            layoutControl.Controls.Add(serialNumberLookupCtrl);
            Root.AddItem(string.Empty, serialNumberLookupCtrl);
            layoutControl.Controls.Add(partiesLookupCtrl);
            Root.AddItem(string.Empty, partiesLookupCtrl);
            layoutControl.Controls.Add(quantityNumberEditCtrl);
            Root.AddItem(string.Empty, quantityNumberEditCtrl);
        }
    }
}
