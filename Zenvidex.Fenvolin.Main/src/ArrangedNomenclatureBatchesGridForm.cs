/*
 * Virtual grid view of the nomenclature batch catalog. GetDataSource loads the batches of one
 * catalog through the application's general data, passing catalog options built from the form
 * parameters. InitializeColumns groups the columns into a nomenclature band and a properties band,
 * and sets ArrangedNomenclatureBatchEditForm as the form for editing a row.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    #region class ArrangedNomenclatureBatchesGridForm

    /// <summary>
    /// Вид справочника партий номенклатуры.
    /// </summary>
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_NomenclatureBatchsForm_NomenclatureBatchs")]
    public class ArrangedNomenclatureBatchesGridForm : ObjectDataViewForm
    {
        /// <summary>
        /// Инициализировать экземпляр.
        /// </summary>
        public ArrangedNomenclatureBatchesGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeColumns(Data.BizObjectList module)
        {
            base.InitializeColumns(module);
            EditFormType = typeof(ArrangedNomenclatureBatchEditForm);
            // Typed columns are taken from DataSource rather than the module parameter, so
            // DataSource must already hold a NomenclatureBatches list at this point; in the chain,
            // each AddColumn lands in the band opened before it, placing notation and name under
            // nomenclature, and number and comment under properties.
            var nomenclatureBatchs = (NomenclatureBatches)DataSource;

            ((IBandedGridControl)DataControl).AddBand("Fenvolin_Main_NomenclatureBatchsForm_Batch", "Fenvolin_Main_NomenclatureBatchsForm_Nomenclature")
            .AddColumn(nomenclatureBatchs.NomenclatureNotation, "Fenvolin_Main_NomenclatureBatchEditForm_NomenclatureNotation")
            .AddColumn(nomenclatureBatchs.NomenclatureName, "Fenvolin_Main_NomenclatureBatchEditForm_NomenclatureName")
            .AddBand("Fenvolin_Main_NomenclatureBatchsForm_Properties", "Fenvolin_Main_NomenclatureBatchEditForm_Number")
            .AddColumn(nomenclatureBatchs.Number, "Fenvolin_Main_NomenclatureBatchEditForm_Number")
            .AddColumn(nomenclatureBatchs.Comment, "Fenvolin_Main_NomenclatureBatchEditForm_Comment");
        }

        protected override BizObjectList GetDataSource()
        {
            // Both CatalogID and ObjectType must be assigned, or the view gets no data; ObjectType
            // is not passed on by name, but GetCatalogOptions receives all form parameters.
            if (FormParams.NotAssigned("CatalogID") || FormParams.NotAssigned("ObjectType"))
                return null;
            return this.DataApplication.General.NomenclatureBatches(FormParams["CatalogID"].AsInteger, GetCatalogOptions(FormParams));
        }
    }
    #endregion ArrangedNomenclatureBatchesGridForm
}
