/*
 * Edit form for a nomenclature batch's item, number and comment, laid out by the designer part of
 * the class. Both constructors run InitializeComponent, and BindControls later ties each control
 * to a property of the batch object held in DataSource.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    #region ArrangedNomenclatureBatchEditForm

    /// <summary>
    /// Свойства партии на форме просмотра объекта "номенклатура-в партии".
    /// </summary>
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "NomenclatureBatch32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "NomenclatureBatch")]
    [Caption("Fenvolin_Main_NomenclatureBatchEditForm_NomenclatureBatchsProperties")]
    [DetailForm]
    public partial class ArrangedNomenclatureBatchEditForm : BaseEditForm
    {
        /// <summary>
        /// Инициализировать экземпляр.
        /// </summary>
        public ArrangedNomenclatureBatchEditForm()
        {
            // Builds the same controls and layout without an application instance.
            InitializeComponent();
        }

        /// <summary>
        /// Инициализировать экземпляр.
        /// </summary>
        /// <param name="app"></param>
        public ArrangedNomenclatureBatchEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Связать с источником данных.
        /// </summary>
        protected override void BindControls()
        {
            // The cast ties this form to NomenclatureBatch objects; any other DataSource type
            // throws InvalidCastException here.
            var nomenclatureBatch = (NomenclatureBatch)DataSource;
            // The designer makes the nomenclature lookup read-only, so the item is shown but not
            // changed here, while number and comment stay editable.
            nomenclatureLookupCtrl.Bind(nomenclatureBatch.NomenclatureID);
            numberEditCtrl.Bind(nomenclatureBatch.Number);
            commentEditCtrl.Bind(nomenclatureBatch.Comment);
        }
    }
    #endregion ArrangedNomenclatureBatchEditForm
}
