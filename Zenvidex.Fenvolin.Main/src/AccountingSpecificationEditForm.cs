/*
 * Edits one accounting document specification item: nomenclature, quantity, sum and comment,
 * each editor bound to the item held in DataSource.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm, Caption("Fenvolin_Main_AccountingSpecificationEditForm_AccountingDocumentSpecificationItemProperties"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingSpecification")]
    public class AccountingSpecificationEditForm : BaseEditForm
    {
        protected NomenclatureLookupCtrl nomenclatureLookupCtrl;
        protected NumberEditCtrl quantityNumberEditCtrl;
        protected NumberEditCtrl sumNumberEditCtrl;
        protected MemoEditCtrl commentMemoEditCtrl;

        public AccountingSpecificationEditForm()
        {
            InitializeComponent();
        }

        public AccountingSpecificationEditForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            var item = (AccountingSpecificationItemBase)DataSource;
            nomenclatureLookupCtrl.Bind(item.NomenclatureID);
            quantityNumberEditCtrl.Bind(item.Quantity);
            sumNumberEditCtrl.Bind(item.Sum);
            commentMemoEditCtrl.Bind(item.Comment);
        }

        private void InitializeComponent()
        {
            nomenclatureLookupCtrl = new NomenclatureLookupCtrl();
            quantityNumberEditCtrl = new NumberEditCtrl();
            sumNumberEditCtrl = new NumberEditCtrl();
            commentMemoEditCtrl = new MemoEditCtrl();
            layoutControl.Controls.Add(nomenclatureLookupCtrl);
            Root.AddItem(string.Empty, nomenclatureLookupCtrl);
            layoutControl.Controls.Add(quantityNumberEditCtrl);
            Root.AddItem(string.Empty, quantityNumberEditCtrl);
            layoutControl.Controls.Add(sumNumberEditCtrl);
            Root.AddItem(string.Empty, sumNumberEditCtrl);
            layoutControl.Controls.Add(commentMemoEditCtrl);
            Root.AddItem(string.Empty, commentMemoEditCtrl);
        }
    }
}
