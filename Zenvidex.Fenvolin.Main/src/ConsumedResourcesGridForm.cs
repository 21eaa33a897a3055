/*
 * Shows the resources consumed by an operation in a banded grid, whose bands group nomenclature,
 * serial number, batch and measure columns. InitializeColumns creates the four bands first and
 * then adds two columns to each, so every column can be attached to a band that already exists.
 * GetDataSource picks the rows: a single object when a positive ID is passed, otherwise the
 * consumed resources of the operation given in ID_Operation. The DataControlStyle attribute allows
 * only the Band style for this grid.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
  [DataControlStyle(DataControlStyle.BandedGridView, AllowedDataControlStyle.BandedGridView)]
  [Caption("Vogbit_Main_ConsumedResourcesForm_ConsumedResourcesCaption")]
  public class ConsumedResourcesGridForm : DataViewForm
  {
    public ConsumedResourcesGridForm(IExtensibleApplication app):
      base(app)
    {
    }

    protected override void InitializeColumns(BizObjectList bizObjectList)
    {
      base.InitializeColumns(bizObjectList);
      // EditFormType is set after the base column setup, so editing a row opens
      // ConsumedResourcesForm.
      this.EditFormType = typeof(Zenvidex.Fenvolin.Main.ConsumedResourcesForm);

      //Nomenclature band
      IGridBand NomenclatureBand = ((IBandedGridControl) this.DataControl).Bands.Add("Vogbit_Main_SupplierAccountingSpecificationsGridForm_NomenclatureBand");
      // The band captions are translated from resource keys. The names passed to Add are separate
      // keys, and the nomenclature band reuses the band name of the supplier specification grid.
      NomenclatureBand.Caption = (string)(Translate)"Vogbit_Translate_Nomenclature";

      //SerialNumber band
      IGridBand SerialNumberBand = ((IBandedGridControl) this.DataControl).Bands.Add("Vogbit_Main_SerialNumberBand");
      SerialNumberBand.Caption = (string)(Translate)"Vogbit_Master_SerialNumberForm_EntityCaption";
      
      //Batch band
      IGridBand BatchBand = ((IBandedGridControl) this.DataControl).Bands.Add("Vogbit_Main_BatchBand");
      BatchBand.Caption = (string)(Translate)"Vogbit_Master_BatchForm_EntityCaption";
      
      //Measure band
      IGridBand MeasureBand = ((IBandedGridControl) this.DataControl).Bands.Add("Vogbit_Main_MeasureBand");
      MeasureBand.Caption = (string)(Translate)"Vogbit_Main_DependentAccDocForm_Description";
      
      // Columns
      ConsumedResources it = (ConsumedResources) bizObjectList;
      
      // Columns - NomenclatureNotation band
      IGridColumn NomenclatureNotationColumn = (IGridColumn) DataControl.Columns.Add(it.NomenclatureNotation);
      NomenclatureNotationColumn.Caption = (string)(Translate)"Vogbit_Main_SupplierAccountingSpecificationForm_NomenclatureNotation";
      NomenclatureNotationColumn.Band = NomenclatureBand;
      // Columns - NomenclatureName band
      IGridColumn NomenclatureNameColumn = (IGridColumn) DataControl.Columns.Add(it.NomenclatureName);
      NomenclatureNameColumn.Caption = (string)(Translate)"Vogbit_Translate_Nomenclature";
      NomenclatureNameColumn.Band = NomenclatureBand;
      
      // Columns - SerialNumber band - id
      IGridColumn SerialNumberColumn = (IGridColumn) DataControl.Columns.Add(it.SerialNumber);
      SerialNumberColumn.Caption = (string)(Translate)"Vogbit_Master_SerialNumberForm_NumberCaption";
      SerialNumberColumn.Band = SerialNumberBand;
      // Columns - SerialNumber band - ShortPresentation
      IGridColumn SerialNumberCommentColumn = (IGridColumn) DataControl.Columns.Add(it.SerialNumberComment);
      SerialNumberCommentColumn.Caption = (string)(Translate)"Vogbit_Master_SerialNumberInBatchListForm_SerialNumberInBatchListComment";
      SerialNumberCommentColumn.Band = SerialNumberBand;
      
      // Columns - Batch band - id
      IGridColumn BatchColumn = (IGridColumn) DataControl.Columns.Add(it.BatchNumber);
      // The batch number column reuses the serial number caption key, and the batch comment below
      // reuses the serial comment key, so the two bands show the same two column headers.
      BatchColumn.Caption = (string)(Translate)"Vogbit_Master_SerialNumberForm_NumberCaption";
      BatchColumn.Band = BatchBand;
      // Columns - Batch band - ShortPresentation
      IGridColumn BatchCommentColumn = (IGridColumn) DataControl.Columns.Add(it.BatchComment);
      BatchCommentColumn.Caption = (string)(Translate)"Vogbit_Master_SerialNumberInBatchListForm_SerialNumberInBatchListComment";
      BatchCommentColumn.Band = BatchBand;
      
      // Columns - Measure band - id
      IGridColumn MeasureColumn = (IGridColumn) DataControl.Columns.Add(it.MeasureNotation);
      MeasureColumn.Caption = (string)(Translate)"Vogbit_Main_BatchBalanceForm_Measure";
      MeasureColumn.Band = MeasureBand;
      // Columns - Measure band - QUantity
      IGridColumn QUantityColumn = (IGridColumn) DataControl.Columns.Add(it.Quantity);
      // Quantity is the only column added without a caption of its own.
      QUantityColumn.Band = MeasureBand;
    }

    protected override BizObjectList GetDataSource()
    {
      // A positive ID takes precedence over ID_Operation. An ID of zero or less falls through:
      // with ID 0 and ID_Operation 42, the resources of operation 42 are listed.
      if(!FormParams.NotAssigned("ID") && 
	     FormParams["ID"].AsLongInt > 0)
      {
        return DataApplication.General.GetObjectByID(FormParams["ID"].AsLongInt);
      }
      
      if(!FormParams.NotAssigned("ID_Operation"))
      { 
        return DataApplication.Inventory.ConsumedResources(FormParams["ID_Operation"].AsLongInt);
      }
      // With neither parameter usable, the form has no data source.
      return null;
    }
  }
}
