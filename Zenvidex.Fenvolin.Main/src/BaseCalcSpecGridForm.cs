/*
 * Shows calculated specification lines in a grid with five column bands: index, nomenclature,
 * quantity and money, serial number, and batch number. Rows open in
 * CalcSpecItemBasedOnAccSpecItemForm.
 */
using System.Linq;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_CalculatedSpecificationForm_CalculatedDocumentSpecification"),
	DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class BaseCalcSpecGridForm : DataViewForm
	{
		public BaseCalcSpecGridForm()
		{
		}

		public BaseCalcSpecGridForm(IExtensibleApplication app) : base(app)
		{
		}

		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns(module);
			EditFormType = typeof(CalcSpecItemBasedOnAccSpecItemForm);

			// Columns are built from the data source cast to BaseCalculatedSpecification, not from
			// the module argument, so the source must already be of that type here or the cast
			// throws.
			BaseCalculatedSpecification item = (BaseCalculatedSpecification)this.DataSource;
				
			IGridBand baseBand = AddGridBand("Base", "D");
			IGridBand nomBand = AddGridBand("Nomenclature", "NA");
			IGridBand numberBand = AddGridBand("SummaryInfo", "SI");
			IGridBand serialNumberBand = AddGridBand("TNumber", "SNInfo");
			IGridBand batchNumberBand = AddGridBand("UnitTNumber", "BNInfo");

			AddColumn(item.SortOrder, "BaseIndex", baseBand);
			AddColumn(item.NomenclatureNotation, "NomNomenclatureCode", nomBand);
			AddColumn(item.NomenclatureName, "NomNomenclatureName", nomBand);
			AddColumn(item.MeasureNotation, "MNMeasureNotation", numberBand);
			AddColumn(item.Quantity, "Qty", numberBand);
			AddColumn(item.Cost, "Cost", numberBand);
			AddColumn(item.Sum, "Sum", numberBand);
			AddColumn(item.Comment, "Comment", numberBand);
			AddColumn(item.SerialNumber, "SerialNumber", serialNumberBand);
			// The Comment caption appears in three bands; the band tells whether a column holds
			// the general, serial number or batch comment.
			AddColumn(item.SerialNumberComment, "Comment", serialNumberBand);
			AddColumn(item.BatchNumber, "BatchNumber", batchNumberBand);
			AddColumn(item.BatchComment, "Comment", batchNumberBand);
		}
	}
}
