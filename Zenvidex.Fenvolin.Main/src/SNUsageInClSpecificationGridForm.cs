/*
 * Lists every calculated specification item that carries a given serial number, together with the
 * calculation document it belongs to, as a banded read-only grid. GetDataSource builds a query
 * that starts from the serial number, joins its items and their documents, and runs it.
 * InitializeColumns then lays out bands and binds columns by the property names that query
 * produces. The two methods share only those names, so an alias changed in the query must also
 * change in the matching AddColumn lookup.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.QB;
using System.Windows.Forms;


using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_SNUsageInClSpecificationForm_UsageInCalculatedDocumentSpecificationItems")]
    public class SNUsageInClSpecificationGridForm : ObjectDataViewForm
	{
		public	SNUsageInClSpecificationGridForm(IExtensibleApplication app)
			: base(app)
		{

		}

	    protected override void InitializeColumns(BizObjectList bizObjectList)
	    {
	        // The base setup runs first, and the bands and columns below are added on top of
	        // whatever it creates.
	        base.InitializeColumns(bizObjectList);

	        // Each AddGridBand result is kept because every AddColumn below must be given the band
	        // it belongs to, so a band has to exist before its columns.
	        IGridBand mainDataGroup = AddGridBand("Fenvolin_Main_SNUsageInConsumedResourcesForm_CalculatedDocument", "Common_Caption_MainData");
	        IGridBand specItemsGrp = AddGridBand("Fenvolin_Main_SNUsageInConsumedResourcesForm_CalculatedItems", "Fenvolin_Main_SNUsageInConsumedResourcesForm_CalculatedItemsData");
	        IGridBand sumGroup = AddGridBand("Sum", "Common_Caption_Sum");

	        // Columns are looked up by result property name, so each key here must equal a column
	        // name or alias that GetDataSource selects.
	        AddColumn(bizObjectList.PropertyDefs["Number"], "Common_Caption_Number", mainDataGroup);
	        AddColumn(bizObjectList.PropertyDefs["Date"], "Common_Caption_Date", mainDataGroup);
	        // No caption text is given for the document sum; the cast fixes which AddColumn
	        // overload the null binds to.
	        AddColumn(bizObjectList.PropertyDefs["Sum"], (string)null, mainDataGroup);
	        AddColumn(bizObjectList.PropertyDefs["TransactionOpTypeValue"], "Common_Caption_TransactionOpType", mainDataGroup);
	        AddColumn(bizObjectList.PropertyDefs["Comment"], "Common_Caption_Comment", mainDataGroup);

	        AddColumn(bizObjectList.PropertyDefs["CalculatedItemValue"], "Common_Caption_CalculatedItem", specItemsGrp);
	        AddColumn(bizObjectList.PropertyDefs["CalculatedItemNotation"], "Common_Caption_Code", specItemsGrp);
	        AddColumn(bizObjectList.PropertyDefs["CalculatedItemName"], "Common_Caption_Form", specItemsGrp);

	        // This Sum is the document's own sum, because GetDataSource renames the item's Sum
	        // column to SpecItemSum.
	        AddColumn(bizObjectList.PropertyDefs["Sum"], "Common_Caption_DocumentSum", sumGroup);

	        IGridBand nomenclatureGroup = AddGridBand("Common_Caption_Nomenclature", "Common_Caption_Fields");
	        IGridBand valuesGroup = AddGridBand("Values", "Common_Caption_Values");
	        IGridBand serialNumberGroup = AddGridBand("SerialNumber", "Common_Caption_SerialNumberByNomenclature");
	        IGridBand batchGroup = AddGridBand("BatchNumber", "Common_Caption_Batch");

	        AddColumn(bizObjectList.PropertyDefs["NomenclatureNotation"], "Common_Caption_Code", nomenclatureGroup);
	        AddColumn(bizObjectList.PropertyDefs["NomenclatureName"], "Common_Caption_Form", nomenclatureGroup);

	        AddColumn(bizObjectList.PropertyDefs["Quantity"], "Common_Caption_Quantity", valuesGroup);
	        AddColumn(bizObjectList.PropertyDefs["Price"], "Common_Caption_Price", valuesGroup);
	        AddColumn(bizObjectList.PropertyDefs["CalDocSumItemCurrencyValue"], "Common_CaptionCurrency", valuesGroup);
	        // SpecItemSum is the alias GetDataSource gives the specification item's Sum column.
	        AddColumn(bizObjectList.PropertyDefs["SpecItemSum"], "Common_Caption_ItemSum", valuesGroup);

	        AddColumn(bizObjectList.PropertyDefs["SerialNumber"], "Common_Caption_Number", serialNumberGroup);
	        AddColumn(bizObjectList.PropertyDefs["SerialNumberComment"], "Common_Caption_Comment", serialNumberGroup);

	        AddColumn(bizObjectList.PropertyDefs["BatchNumber"], "Common_Caption_Number", batchGroup);
	        AddColumn(bizObjectList.PropertyDefs["BatchComment"], "Common_Caption_Comment", batchGroup);
	    }

        protected override BizObjectList GetDataSource()
        {
            // Without a SerialNumberID parameter there is nothing to filter on, so no query runs
            // and the grid gets a null source.
            if (FormParams.NotAssigned("SerialNumberID"))
                return null;

            SelectQuery sqlQuery = SqlQuery.CreateSelectQuery();
            // The SN view only anchors the joins and the filter; none of its columns are selected.
            var serialNotationView = sqlQuery.From.AddView<QB.Schema.Views.SerialNumbers>("SN");
            var specItemView = sqlQuery.From.AddView<CalculatedSpecificationItems>("CalSpecItems");
            var calDocView = sqlQuery.From.AddView<ClDocs>("CalDocs");

            // These are inner joins, so a serial number with no specification items, or an item
            // whose ClDocID matches no document, yields no rows. Each row is one item: two items
            // of one document carrying the serial number give two rows, with that document's
            // columns repeated.
            sqlQuery.Joins.Add(serialNotationView.InnerJoin(specItemView, (new Condition()).EqualTo(serialNotationView.ID, specItemView.SerialNumberID)).InnerJoin(calDocView, (new Condition()).EqualTo(specItemView.ClDocID, calDocView.ID)));
            // The parameter is read as a long integer to match the serial number's ID.
            sqlQuery.Where.EqualTo(serialNotationView.ID, FormParams["SerialNumberID"].AsLongInt);
            sqlQuery.Columns.AddAllColumns(calDocView);
            
            // Item columns are added one by one rather than with AddAllColumns so the item's Sum
            // can be renamed to SpecItemSum, which leaves the name Sum to the document column
            // shown in the Sum band.
            foreach (var column in specItemView.Columns)
            {
                if (column.Name == "Sum")
                    sqlQuery.Columns.Add(column, "SpecItemSum");
                else
                    sqlQuery.Columns.Add(column);
            }
           

            // The property names of the returned list are exactly what InitializeColumns looks up.
            return DataApplication.ExecuteQuery(sqlQuery);
        }
	}
}
