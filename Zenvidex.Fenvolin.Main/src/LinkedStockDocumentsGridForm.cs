/*
 * Lists the warehouse documents linked to the record whose ID is passed in, in a banded grid with
 * three bands: the document linked to, the document linked from, and the balance after the
 * operation. GetDataSource builds a parameterised select over the LinkedStockDocuments view,
 * filtered by ID. InitializeColumns then looks up each column by property name in the list that
 * the query returns.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Main
{
  [Caption("Vogbit_Main_LinkedStockDocumentsGridForm_LinkedWarehouseDocuments")]
  [DataControlStyle(DataControlStyle.BandedGridView, AllowedDataControlStyle.BandedGridView)]
  public class LinkedStockDocumentsGridForm : ObjectDataViewForm
  {
    public LinkedStockDocumentsGridForm(IExtensibleApplication app):
      base(app)
    {
    }

    protected override void InitializeColumns(BizObjectList bizObjectList)
    {
      base.InitializeColumns(bizObjectList);
      //Link To Document band
      IGridBand LinkToIDDocumentBand = this.AddGridBand("LinkToIDDocument", "Vogbit_Main_DependentAccDocForm_LinkToIDDocument");
		//Link From Document band
      IGridBand LinkFromIDDocumentBand = this.AddGridBand("LinkFromIDDocument", "Vogbit_Main_LinkedStockDocumentsGridForm_LinkFromIDDocument");
	    //Balance After Operation band
      IGridBand BalanceAfterOperationBand = this.AddGridBand("BalanceAfterOperation", "Vogbit_Main_LinkedStockDocumentsGridForm_BalanceAfterOperation");
      // Columns - LinkToIDDocument band
      AddColumn(bizObjectList.PropertyDefs["LinkToIDDocument"],"Vogbit_Main_DependentAccDocForm_DocType", LinkToIDDocumentBand);
      AddColumn(bizObjectList.PropertyDefs["LinkToIDDocumentshortpresentation"],"Vogbit_Main_DependentAccDocForm_Number", LinkToIDDocumentBand);
      // Columns - LinkFromIDDocument band
      AddColumn(bizObjectList.PropertyDefs["LinkFromIDDocument"],"Vogbit_Main_DependentAccDocForm_DocType", LinkFromIDDocumentBand);
      AddColumn(bizObjectList.PropertyDefs["LinkFromIDDocumentshortpresentation"],"Vogbit_Main_DependentAccDocForm_Number", LinkFromIDDocumentBand);
      // Columns - BalanceAfterOperation band
      AddColumn(bizObjectList.PropertyDefs["BalanceAfterOperation"],"Vogbit_Main_WarehouseBalanceForm_IDMeasure", BalanceAfterOperationBand);
      // Each property name is a base name, optionally followed by the suffix shortpresentation or
      // Measure, and each must exist among the PropertyDefs of the queried view.
      AddColumn(bizObjectList.PropertyDefs["BalanceAfterOperationshortpresentation"],"Vogbit_Main_LinkedStockDocumentsGridForm_Balance", BalanceAfterOperationBand);
      AddColumn(bizObjectList.PropertyDefs["BalanceAfterOperationMeasure"],"Vogbit_Main_DependentAccDocForm_Number", BalanceAfterOperationBand);
    }

    protected override BizObjectList GetDataSource()
    {
      // Without an ID there is nothing to filter on, so the form shows no data.
      if(FormParams.NotAssigned("ID"))
      {
       return null;
      }
      SelectQuery query = SqlQuery.CreateSelectQuery();
      LinkedStockDocuments LinkedStockDocumentsView = query.From.AddView<LinkedStockDocuments>(null);
      query.Columns.AddAllColumns(LinkedStockDocumentsView);
      // The ID is bound as an Int32 parameter rather than written into the query text. Its value
      // is set after the Where clause is built, which works because the clause refers to the
      // parameter object, not to its value.
      QueryParameter id = query.Parameters.Add("ID", Zenvidex.Fenvolin.Data.PropertyType.Integer);
      query.Where.EqualTo(LinkedStockDocumentsView.ID, id);
      id.Value = this.FormParams["ID"].Value;
      // The returned list carries the view's columns, added by AddAllColumns, as its properties;
      // the name lookups in InitializeColumns depend on this.
      return DataApplication.ExecuteQuery(query);
    }
  }
}
