/*
 * Lists the serial numbers of one item in a banded grid. GetDataSource loads the list by
 * NomenclatureID and the catalog options taken from the form parameters. InitializeColumns then
 * casts DataSource to SerialNumbers and puts the item notation and name in the first band and the
 * number and comment in the second. It also sets ArrangedSerialNumberEditForm as the form that
 * edits a row.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Vogbit_Main_NomenclatureSerialNumbersGridForm_NomenclatureSerialNumbers")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class ArrangedSerialNumbersGridForm : ObjectDataViewForm
    {
        public ArrangedSerialNumbersGridForm(IExtensibleApplication app) : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);
            var serialNumbers = (SerialNumbers)DataSource;
            var bandedGrid = (IBandedGridControl)DataControl;
            var band = bandedGrid.Bands.Add("Bands0");
            // Band captions go through Translate before display, like the form caption keys.
            band.Caption = (string)(Translate)"Serial number params";
            IGridBand band2 = bandedGrid.Bands.Add("Bands2");
            band2.Caption = (string)(Translate)"Serial number attributes";
            base.AddColumn(serialNumbers.NomenclatureNotation, "Nomenclature notation", band);
            base.AddColumn(serialNumbers.NomenclatureName, "Nomenclature name", band);   
            base.AddColumn(serialNumbers.Number, "Serial number", band2);
            base.AddColumn(serialNumbers.Comment, "Comment", band2);
            base.EditFormType = typeof(ArrangedSerialNumberEditForm);
        }
        protected override BizObjectList GetDataSource()
        {
            // Both parameters must be assigned. If either is missing, null is returned and no list
            // is loaded.
            if (FormParams.NotAssigned("NomenclatureID") || FormParams.NotAssigned("NomenclatureModificationID"))
            {
                return null;
            }
            return DataApplication.General.SerialNumbers(FormParams["NomenclatureID"].AsInteger, ObjectDataViewForm.GetCatalogOptions(FormParams));
        }
    }
}
