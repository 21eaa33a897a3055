/*
 * Lists every place one nomenclature batch was consumed. GetDataSource joins the batch to its
 * consumed resources, to their calculated specification items and to those items' documents,
 * filtered by the NomenclatureBatchID form parameter. InitializeColumns then lays the result out
 * in banded grid columns. The two methods share only column names: each PropertyDefs key in
 * InitializeColumns must be a column or alias the query produces, so renaming an alias in one
 * method means renaming it in the other. Without the parameter no query runs and no data source is
 * returned.
 */
namespace Zenvidex.Fenvolin.Main
{
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    using Zenvidex.Fenvolin.QB;
    using Zenvidex.Fenvolin.QB.Schema.Views;
    using NomenclatureBatches = Zenvidex.Fenvolin.QB.Schema.Views.NomenclatureBatches;
    using ConsumedResources = Zenvidex.Fenvolin.QB.Schema.Views.ConsumedResources;

    /// <summary>
    /// Tree is given both as the style and as the allowed style, which limits this form to the tree
    /// presentation.
    /// </summary>
    [DataControlStyle(DataControlStyle.TreeView, AllowedDataControlStyle.TreeView), Caption("Fenvolin_Main_SNUsageInConsumedResourcesForm_UsageInConsumedResources")]
    public class BatchUsageInConsumedResourcesGridForm : ObjectDataViewForm
    {
        public BatchUsageInConsumedResourcesGridForm(IExtensibleApplication app) : base(app)
        {
        }

        /// <summary>
        /// Builds the banded layout over the list GetDataSource returned. Base setup runs first.
        /// Each band is created before any column placed in it, because AddColumn takes the band
        /// object itself.
        /// </summary>
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            IGridBand content1GridBand = base.AddGridBand(StringResources.Fenvolin_Main_NomenclatureBatchGridForm_Content1, StringResources.Fenvolin_Main_NomenclatureBatchGridForm_Content1Description);
            IGridBand calculatedDocumentSpecificationGridBand = base.AddGridBand(StringResources.Fenvolin_Main_NomenclatureBatchGridForm_CalculatedDocumentSpecification, StringResources.Fenvolin_Main_NomenclatureBatchGridForm_CalculatedDocumentSpecificationDescription);
            IGridBand countGridBand = base.AddGridBand("Count", StringResources.Fenvolin_Main_NomenclatureBatchGridForm_CountDescription);
            base.AddColumn(bizObjectList.PropertyDefs["BatchNumber"], StringResources.Fenvolin_Main_NomenclatureBatchListForm_Number, content1GridBand);
            base.AddColumn(bizObjectList.PropertyDefs["SerialNumber"], StringResources.Fenvolin_Main_NomenclatureBatchGridForm_SerialNumber, content1GridBand);
            // Unlike the other columns, no caption is passed here, so the header is left to the
            // base form's handling of a null caption.
            base.AddColumn(bizObjectList.PropertyDefs["NomenclatureID"], (string) null, content1GridBand);
            base.AddColumn(bizObjectList.PropertyDefs["ConsumptionDocument"], StringResources.Fenvolin_Main_NomenclatureBatchListForm_ConsumptionDoc, content1GridBand);
            base.AddColumn(bizObjectList.PropertyDefs["ConsumptionDocumentDate"], StringResources.Fenvolin_Main_NomenclatureBatchListForm_ConsumptionDocDate, content1GridBand);
            base.AddColumn(bizObjectList.PropertyDefs["ConsumptionCertificate"], StringResources.Fenvolin_Main_SNUsageInConsumedResourcesForm_ConsumptionCertificate, calculatedDocumentSpecificationGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["Number"], StringResources.Fenvolin_Main_NomenclatureBatchListForm_CalculatedDocumentNumber, calculatedDocumentSpecificationGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["Date"], StringResources.Fenvolin_Main_NomenclatureBatchListForm_CalculatedDocumentDate, calculatedDocumentSpecificationGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["Count"], StringResources.Fenvolin_Main_NomenclatureBatchGridForm_Count, countGridBand);
            IGridBand customDataGridBand = base.AddGridBand(StringResources.Fenvolin_Main_SNUsageInConsumedResourcesForm_CustomData, StringResources.Fenvolin_Main_SNUsageInConsumedResourcesForm_CustomDataDescription);
            IGridBand nomenclatureSpecificationGridBand = base.AddGridBand(StringResources.Fenvolin_Main_NomenclatureBatchGridForm_NomenclatureSpecification, StringResources.Fenvolin_Main_NomenclatureBatchGridForm_NomenclatureSpecificationDescription);
            IGridBand serialNumberDocumentGridBand = base.AddGridBand("SerialNumberDocument", StringResources.Fenvolin_Main_SNUsageInConsumedResourcesForm_SerialNumberDocument);
            IGridBand batchDocumentGridBand = base.AddGridBand("BatchDocument", StringResources.Fenvolin_Main_SNUsageInConsumedResourcesForm_BatchDocument);
            base.AddColumn(bizObjectList.PropertyDefs["CustomData"], StringResources.Fenvolin_Main_NomenclatureBatchListForm_CalculatedDocumentNumber, customDataGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["CustomData2"], StringResources.Fenvolin_Main_NomenclatureBatchListForm_CalculatedDocumentDate, customDataGridBand);
            // NomenclatureName, TotalNormByStandard and TotalNormByKits are expected among the
            // specification item columns copied in GetDataSource. NormCount is the alias that
            // method gives the item's own Count.
            base.AddColumn(bizObjectList.PropertyDefs["NomenclatureName"], StringResources.Fenvolin_Main_NomenclatureBatchGridForm_Nomenclature, nomenclatureSpecificationGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["TotalNormByStandard"], StringResources.Fenvolin_Main_NomenclatureBatchGridForm_TotalNormByStandard, nomenclatureSpecificationGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["TotalNormByKits"], StringResources.Fenvolin_Main_NomenclatureBatchGridForm_TotalNormByKits, nomenclatureSpecificationGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["NormCount"], StringResources.Fenvolin_Main_NomenclatureBatchGridForm_NormCount, nomenclatureSpecificationGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["SerialNumberDocument"], StringResources.Fenvolin_Main_NomenclatureBatchListForm_Number, serialNumberDocumentGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["SerialNumberDocumentDate"], StringResources.Fenvolin_Main_NomenclatureBatchListForm_ConsumptionDocDate, serialNumberDocumentGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["BatchDocument"], StringResources.Fenvolin_Main_NomenclatureBatchListForm_Number, batchDocumentGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["BatchDocumentDate"], StringResources.Fenvolin_Main_NomenclatureBatchListForm_ConsumptionDocDate, batchDocumentGridBand);
            IGridBand consumedResourceGridBand = base.AddGridBand(StringResources.Fenvolin_Main_SNUsageInConsumedResourcesForm_ConsumedResource, StringResources.Fenvolin_Main_SNUsageInConsumedResourcesForm_ConsumedResourceDescription);
            // These four bind the Consumed-prefixed aliases from GetDataSource. The prefix keeps
            // the resource's notation, name, serial and batch apart from the unprefixed
            // NomenclatureName, SerialNumber and BatchNumber used in the bands above.
            base.AddColumn(bizObjectList.PropertyDefs["ConsumedNomenclatureNotation"], StringResources.Fenvolin_Main_SNUsageInConsumedResourcesForm_NomenclatureNotation, consumedResourceGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["ConsumedNomenclatureName"], StringResources.Fenvolin_Main_SNUsageInConsumedResourcesForm_NomenclatureName, consumedResourceGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["ConsumedSerialNumber"], StringResources.Fenvolin_Main_SNUsageInConsumedResourcesForm_SerialNumberDocument, consumedResourceGridBand);
            base.AddColumn(bizObjectList.PropertyDefs["ConsumedBatchNumber"], StringResources.Fenvolin_Main_SNUsageInConsumedResourcesForm_BatchDocument, consumedResourceGridBand);
        }

        /// <summary>
        /// Returns null when the form has no NomenclatureBatchID; otherwise it runs one query and
        /// returns its rows. There is one row for each consumed resource of the batch that reaches
        /// a document. For example, a batch used by two resources on items of the same document
        /// gives two rows that repeat the same document columns.
        /// </summary>
        protected override BizObjectList GetDataSource()
        {
            if (this.FormParams.NotAssigned("NomenclatureBatchID"))
            {
                return null;
            }
            SelectQuery query = SqlQuery.CreateSelectQuery();
            NomenclatureBatches nomenclatureBatches = query.From.AddView<NomenclatureBatches>("_NomenclatureBatch");
            ConsumedResources resources = query.From.AddView<ConsumedResources>("_ConsumedResources");
            CalculatedSpecificationItems calculatedSpecificationItems = query.From.AddView<CalculatedSpecificationItems>("_CalculatedSpecificationItems");
            ClDocs docs = query.From.AddView<ClDocs>("_CalculatedDocuments");
            // Inner joins chain the batch to a resource by NomenclatureBatchID, the resource to a
            // specification item by ClSpecificationID, and the item to a document by ClDocID. A
            // resource whose item or document is absent drops out of the result rather than
            // showing empty cells.
            query.Joins.Add(nomenclatureBatches.InnerJoin(resources, new Condition().EqualTo(nomenclatureBatches.ID, resources.NomenclatureBatchID)).InnerJoin(calculatedSpecificationItems, new Condition().EqualTo(resources.ClSpecificationID, calculatedSpecificationItems.ID)).InnerJoin(docs, new Condition().EqualTo(calculatedSpecificationItems.ClDocID, docs.ID)));
            query.Where.EqualTo(nomenclatureBatches.ID, (double) this.FormParams["NomenclatureBatchID"].AsLongInt);
            query.Columns.AddAllColumns(docs);
            // Specification item columns are copied one by one so that Count alone can be renamed
            // NormCount, the name the nomenclature specification band binds. Otherwise it would
            // take the name Count, which the separate Count band binds.
            foreach (SourceColumn column in calculatedSpecificationItems.Columns)
            {
                if (column.Name == "Count")
                {
                    query.Columns.Add(column, "NormCount");
                    continue;
                }
                query.Columns.Add(column);
            }
            // Resource columns get Consumed-prefixed aliases so they cannot clash with same-named
            // columns from the other views in the join.
            query.Columns.Add(resources.NomenclatureNotation, "ConsumedNomenclatureNotation");
            query.Columns.Add(resources.NomenclatureName, "ConsumedNomenclatureName");
            query.Columns.Add(resources.SerialNumber, "ConsumedSerialNumber");
            query.Columns.Add(resources.SerialNumberComment, "ConsumedSerialNumberComment");
            query.Columns.Add(resources.BatchNumber, "ConsumedBatchNumber");
            query.Columns.Add(resources.BatchComment, "ConsumedBatchComment");
            return base.DataApplication.ExecuteQuery(query);
        }
    }
}
