/*
 * Shows where a serial number was consumed as a resource in calculations, as a detail form paired
 * with a banded read-only grid. The plug-in form carries attributes that declare a SerialNumberID
 * parameter and name the grid form as its master. The grid form reads that parameter and queries
 * the consumed resources that reference it, together with the calculation item and document each
 * one belongs to. It then binds columns by the property names the query produces. The layout
 * repeats the calculation item grid and adds a band for the resource's own fields, which are
 * selected under aliases so they do not clash with the item's same-named fields.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.QB;
using System.Windows.Forms;

using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// The class has no behaviour of its own; what it contributes comes from these attributes. Its
    /// SerialNumberID parameter name matches the one the grid form reads from FormParams.
    /// </summary>
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [DetailForm]
    [DetailFormParameter("SerialNumberID", PropertyType.Identifier)]
    [Caption("Fenvolin_Main_SNUsageInConsumedResourcesForm_UsageInConsumedResources")]
    [ObjectType(SystemObjectTypes.ConsumedResources)]
    [MasterForm(typeof(SNUsageInConsumedResourcesGridForm))]
    public class SNUsageInConsumedResourcesForm : ObjectPlugInForm
    {
        public SNUsageInConsumedResourcesForm(IExtensibleApplication app)
            : base(app)
        {

        }
    }


    /// <summary>
    /// Each grid row is one consumed resource record, joined to its calculation item and document.
    /// </summary>
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_SNUsageInConsumedResourcesForm_UsageInConsumedResources")]
    public class SNUsageInConsumedResourcesGridForm : ObjectDataViewForm
    {
        public SNUsageInConsumedResourcesGridForm(IExtensibleApplication app)
            : base(app)
        {

        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            // Base columns come first, then the same bands and columns as the calculation item
            // grid, and last the consumed resource band.
            base.InitializeColumns(bizObjectList);

            IGridBand mainDataGroup = AddGridBand("Fenvolin_Main_SNUsageInConsumedResourcesForm_CalculatedDocument", "Common_Caption_MainData");
            IGridBand specItemsGrp = AddGridBand("Fenvolin_Main_SNUsageInConsumedResourcesForm_CalculatedItems", "Fenvolin_Main_SNUsageInConsumedResourcesForm_CalculatedItemsData");
            IGridBand sumGroup = AddGridBand("Sum", "Common_Caption_Sum");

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
            // SpecItemSum is the alias GetDataSource gives the item's Sum column, keeping the name
            // Sum for the document's sum in the Sum band.
            AddColumn(bizObjectList.PropertyDefs["SpecItemSum"], "Common_Caption_ItemSum", valuesGroup);

            AddColumn(bizObjectList.PropertyDefs["SerialNumber"], "Common_Caption_Number", serialNumberGroup);
            AddColumn(bizObjectList.PropertyDefs["SerialNumberComment"], "Common_Caption_Comment", serialNumberGroup);

            AddColumn(bizObjectList.PropertyDefs["BatchNumber"], "Common_Caption_Number", batchGroup);
            AddColumn(bizObjectList.PropertyDefs["BatchComment"], "Common_Caption_Comment", batchGroup);

            // The resource columns are looked up by the aliases assigned in GetDataSource, not by
            // the consumed resource view's own names, because those names already bind the item's
            // nomenclature, serial number and batch columns above.
            IGridBand consumedResourcesgrp = AddGridBand("Fenvolin_Main_SNUsageInConsumedResourcesForm_ConsumedResources", "Fenvolin_Main_SNUsageInConsumedResourcesForm_ConsumedResourcesData");
            AddColumn(bizObjectList.PropertyDefs["Common_CaptionNomenclatureResource"], "Fenvolin_Main_SNUsageInConsumedResourcesForm_ResourceCode", consumedResourcesgrp);
            AddColumn(bizObjectList.PropertyDefs["Common_CaptionNomenclatureNameResource"], "Fenvolin_Main_SNUsageInConsumedResourcesForm_ResourceName", consumedResourcesgrp);
            AddColumn(bizObjectList.PropertyDefs["Common_Caption_SerialNumberResource"], "Common_Caption_SerialNumberByNomenclature", consumedResourcesgrp);
            AddColumn(bizObjectList.PropertyDefs["Common_Caption_BatchResource"], "Common_Caption_Batch", consumedResourcesgrp);
        }

        protected override BizObjectList GetDataSource()
        {
            // Without a SerialNumberID parameter no query runs and the grid gets a null source.
            if (FormParams.NotAssigned("SerialNumberID"))
                return null;

            SelectQuery sqlQuery = SqlQuery.CreateSelectQuery();
            // The SN view only anchors the join chain and the filter; none of its columns are
            // selected.
            var serialNotationView = sqlQuery.From.AddView<QB.Schema.Views.SerialNumbers>("SN");
            var consumedResourcesView = sqlQuery.From.AddView<QB.Schema.Views.ConsumedResources>("ConsumedResources");
            var specItemView = sqlQuery.From.AddView<CalculatedSpecificationItems>("CalSpecItems");
            var calDocView = sqlQuery.From.AddView<ClDocs>("CalDocs");

            // The chain runs from serial number to consumed resource by SerialNumberID, then to
            // the calculation item by ClSpecificationID, then to the document by ClDocID. All are
            // inner joins, so a resource whose item or document is missing is dropped. A serial
            // number consumed in two items of one document gives two rows, each repeating that
            // document's columns.
            sqlQuery.Joins.Add(serialNotationView.InnerJoin(consumedResourcesView, (new Condition()).EqualTo(serialNotationView.ID, consumedResourcesView.SerialNumberID)).InnerJoin(specItemView, (new Condition()).EqualTo(consumedResourcesView.ClSpecificationID, specItemView.ID)).InnerJoin(calDocView, (new Condition()).EqualTo(specItemView.ClDocID, calDocView.ID)));
            sqlQuery.Where.EqualTo(serialNotationView.ID, FormParams["SerialNumberID"].AsLongInt);
            // Document columns are added whole. Item columns follow with Sum renamed to
            // SpecItemSum, so the remaining Sum is the document's.
            sqlQuery.Columns.AddAllColumns(calDocView);
            
            foreach (var column in specItemView.Columns)
            {
                if (column.Name == "Sum")
                    sqlQuery.Columns.Add(column, "SpecItemSum");
                else
                    sqlQuery.Columns.Add(column);
            }

            // Resource fields are aliased because NomenclatureNotation, NomenclatureName,
            // SerialNumber and BatchNumber already name item or document columns. The aliases are
            // the keys InitializeColumns uses for the resource band.
            sqlQuery.Columns.Add(consumedResourcesView.NomenclatureNotation, "Common_CaptionNomenclatureResource");
            sqlQuery.Columns.Add(consumedResourcesView.NomenclatureName, "Common_CaptionNomenclatureNameResource");

            sqlQuery.Columns.Add(consumedResourcesView.SerialNumber, "Common_Caption_SerialNumberResource");
            sqlQuery.Columns.Add(consumedResourcesView.SerialNumberComment, "Common_Caption_SerialNumberCommentResource");
            sqlQuery.Columns.Add(consumedResourcesView.BatchNumber, "Common_Caption_BatchResource");
            sqlQuery.Columns.Add(consumedResourcesView.BatchComment, "Common_Caption_BatchCommentResource");

            // The returned rows carry one property per selected column or alias, and
            // InitializeColumns binds the grid to those names.
            return DataApplication.ExecuteQuery(sqlQuery);
        }
    }

}
