/*
 * Builds a banded grid of every calculated specification item that uses one nomenclature batch,
 * with each row also showing the specification document that owns the item. GetDataSource reads
 * the batch ID from the form parameters, joins batches to items to documents, and returns the
 * rows. InitializeColumns then picks columns by property name from the returned list's property
 * definitions. This means the property names used there must match the column names and aliases
 * that the query produces.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Views = Zenvidex.Fenvolin.QB.Schema.Views;


namespace Zenvidex.Fenvolin.Main
{
#region BatchUsageInClSpecificationGridForm

/// <summary>
/// Only the grid style is allowed, which InitializeColumns relies on when it casts DataControl to a
/// banded grid.
/// </summary>
[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
[Caption("Fenvolin_Main_SNUsageInClSpecificationForm_UsageInCalculatedDocumentSpecificationItems")]
public class BatchUsageInClSpecificationGridForm : ObjectDataViewForm
{

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BatchUsageInClSpecificationGridForm(IExtensibleApplication app)
        : base(app)
    {
    }
    
    #region InitializeColumns

    /// <summary>
    /// Sets up the base columns first and then groups the query's columns into captioned bands:
    /// document, creator, nomenclature type, approval, specification item, regulation and
    /// nomenclature item.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void InitializeColumns(BizObjectList bizObjectList)
    {
        base.InitializeColumns(bizObjectList);
        // Each lookup below is by property name, so a name that the query did not return fails
        // here rather than in the query.
        var propertyDefs = bizObjectList.PropertyDefs;

        ((IBandedGridControl)this.DataControl)
        .AddBand(VirtualPropertyNames.ClDocument, GUI_DevExpress.fenvolinDataViewForm_bandAllFilesByOwnerID_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_DocKind_DocKindCaption], GUI_DevExpress.columnCaption_Name_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_Number_FullNumber], GUI_DevExpress.columnCaption_Number_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_DocDate], GUI_DevExpress.columnCaption_Date_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_DocDescription], GUI_DevExpress.columnCaption_Description_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_ClDocState], GUI_DevExpress.columnCaption_Code_Caption)
        .AddBand(VirtualPropertyNames.ClDocument_Created, GUI_DevExpress.documentDataListForm_createdCaption_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_Created_FullName], GUI_DevExpress.columnCaption_FullName_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_Created_Post], GUI_DevExpress.columnCaption_Post_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_Created_Boss], GUI_DevExpress.columnCaption_Boss_Caption)
        .AddBand(Names.CalculatedSpecificationItem_NomenclatureType, GUI_DevExpress.bandCaption_NomenclatureType_Caption)
        .AddColumn(propertyDefs[Names.CalculatedSpecificationItem_NomenclatureType], GUI_DevExpress.columnCaption_NomenclatureType_Caption)
        .AddBand(VirtualPropertyNames.ClDocument_Approved, GUI_DevExpress.documentDataListForm_listColumnApproval_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_Approved_Post], GUI_DevExpress.columnCaption_Post_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_Approved_Boss], GUI_DevExpress.columnCaption_Boss_Caption)
        .AddBand(VirtualPropertyNames.CalculatedSpecificationItem, GUI_DevExpress.bandCaption_CalculatedSpecificationItem_Caption)
        .AddColumn(propertyDefs[Names.CalculatedSpecificationItem_OutputQuantity], GUI_DevExpress.columnCaption_Quantity_Caption)
        .AddColumn(propertyDefs[Names.CalculatedSpecificationItem_UnitSymbol], GUI_DevExpress.columnCaption_Unit_Caption)
        .AddColumn(propertyDefs[Names.CalculatedSpecificationItem_ComponentTypeDescription], GUI_DevExpress.columnCaption_ComponentType_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.CalculatedSpecificationItem_NomenclatureType_TypeName], GUI_DevExpress.columnCaption_TypeName_Caption)
        .AddBand(VirtualPropertyNames.ClDocument_Regulation, GUI_DevExpress.bandCaption_ReglamentCaption_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_Regulation], GUI_DevExpress.columnCaption_Name_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_Regulation_Description], GUI_DevExpress.columnCaption_Code_Caption)
        .AddBand(VirtualPropertyNames.ClDocument_NomItem, GUI_DevExpress.bandCaption_NomenclatureItemCaption_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_NomItem], GUI_DevExpress.columnCaption_Name_Caption)
        .AddColumn(propertyDefs[VirtualPropertyNames.ClDocument_NomItem_Code], GUI_DevExpress.columnCaption_Code_Caption);
    }

    #endregion

    #region GetDataSource

    /// <summary>
    /// Returns null when no batch is chosen; otherwise runs one joined select and returns one row
    /// per matching specification item.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override BizObjectList GetDataSource()
    {
        // Without a batch ID there is nothing to filter on, so no list is built.
        if (FormParams.NotAssigned("NomenclatureBatchID"))
            return null;
        
        var query = SqlQuery.CreateSelectQuery();


        // The batch view only serves the join and the filter; none of its columns are selected.
        Views.NomenclatureBatches nomenclatureBatches = query.From.AddView<Views.NomenclatureBatches>("nomenclatureBatches");
        Views.CalculatedSpecificationItems calculatedSpecificationItems = query.From.AddView<Views.CalculatedSpecificationItems>("calculatedSpecificationItems");
        Views.ClDocs clDocs = query.From.AddView<Views.ClDocs>("clDocs");

        // Both joins are inner joins, so an item without a batch or without a document never
        // appears. For example, batch 42 used by three items spread over two documents gives three
        // rows, and the document fields repeat on the rows that share a document.
        query.Joins.Add(
            nomenclatureBatches.InnerJoin(calculatedSpecificationItems, nomenclatureBatches.ID.EqualTo(calculatedSpecificationItems.NomenclatureBatchID))
                .InnerJoin(clDocs, calculatedSpecificationItems.ClDocID.EqualTo(clDocs.ID)));

        // Restricts the join to the batch whose ID was passed to the form, read as a long integer.
        query.Where.EqualTo(nomenclatureBatches.ID, FormParams["NomenclatureBatchID"].AsLongInt);
        // All document columns are added under their own names, which are the keys that the
        // document bands look up.
        query.Columns.AddAllColumns(clDocs);
        foreach (SourceColumn scol in calculatedSpecificationItems.Columns)
        {
            // The nomenclature type column is added under the type-name alias that
            // InitializeColumns uses for its type-name column. Every other item column keeps its
            // own name.
            if (scol.Name == Names.CalculatedSpecificationItem_NomenclatureType)
                query.Columns.Add(scol, VirtualPropertyNames.CalculatedSpecificationItem_NomenclatureType_TypeName);
            else
                query.Columns.Add(scol);
        }

        return DataApplication.ExecuteQuery(query);
    }

    #endregion
}

#endregion
}
