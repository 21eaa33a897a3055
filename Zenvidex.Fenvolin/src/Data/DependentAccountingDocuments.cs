/*
 * Lists the accounting documents for one owner, taken from the DependentAccDocs view. The rows are
 * filtered by the OwnerID list parameter (default -1) and sorted by SortOrder, so each row's Index
 * follows its sort position. Inserts and updates go through the SQL functions set in Created.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [DataSource(Zenvidex.Fenvolin.QB.Views.DependentAccDocs)]
    [ComVisible(false)]
    [Caption("Vogbit_DependentAccountingDocuments_DependentAccountingDocuments")]
    [Param("OwnerID", ParamType.LongInt, -1)]
    public sealed class DependentAccountingDocuments : LinkedAccountingDocumentsBase<DependentAccountingDocument>, IDependentAccountingDocuments
    {
        protected override void Created()
        {
            base.Created();
            // Insert passes the full document data plus OwnerID and SortOrder. Update passes only
            // ID, Number, Date, Comment, ParentID and SortOrder, so the other fields are not
            // written on update.
            InsertSQL = "select * from Views.InventDependentAccDocs_Insert(@ID,@Number,@Date,@Description,@ParentID,@SupplierID,@SupplierName,@SupplierNotation,@SupplierSum,@ConsumerID,@ConsumerName,@ConsumerNotation,@ConsumerSum, @Comment, @OwnerID, @SortOrder, @IsAccepted)";
            UpdateSQL = "select * from Views.Inventory_DependentPdcDocs_Update(@ID, @Number, @Date, @Comment, @ParentID, @SortOrder)";
        }

        protected override void BuildQuery()
        {
            base.BuildQuery();
            SelectQuery firstQuery = base.SelectSqlQuery.FirstQuery;
            Zenvidex.Fenvolin.QB.Schema.Views.DependentAccDocs source = (Zenvidex.Fenvolin.QB.Schema.Views.DependentAccDocs)firstQuery.From[base.DataSourceAlias()];
            // The query parameter has the same name as the OwnerID list parameter declared on the
            // class. Only rows whose OwnerID equals it are returned.
            QueryParameter lastParam = base.SelectSqlQuery.Parameters.Add("OwnerID", PropertyType.LongInt);
            firstQuery.Where.EqualTo(source.OwnerID, lastParam);
            firstQuery.OrderBy.Add(source.SortOrder);
        }
    }
}
