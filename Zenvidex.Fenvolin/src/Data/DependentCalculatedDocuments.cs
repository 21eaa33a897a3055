/*
 * Lists the calculated documents for one owner, taken from the DependentClDocs view. The rows are
 * filtered by the OwnerID list parameter (default -1) and sorted by SortOrder, which AllowMove on
 * each row relies on. Inserts and updates use the SQL functions set in Created.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [Param("OwnerID", ParamType.LongInt, -1)]
    [DataSource(Zenvidex.Fenvolin.QB.Views.DependentClDocs)]
    [ComVisible(false)]
    [Caption("Vogbit_DependentCalculatedDocuments_DependentCalculatedDocuments")]
    public sealed class DependentCalculatedDocuments : LinkedCalculatedDocumentsBase<DependentCalculatedDocument>, IDependentCalculatedDocuments
    {
        protected override void Created()
        {
            base.Created();
            // Insert sends only ID, Number, Date, Comment, OwnerID and SortOrder. Update sends the
            // same fields to the Inventory_DependentClDocs_Update function.
            InsertSQL = "select * from Views.Inventory_DependentClDocs_Insert(@ID, @Number, @Date, @Comment, @OwnerID, @SortOrder)";
            UpdateSQL = "select * from Views.Inventory_DependentClDocs_Update(@ID, @Number, @Date, @Comment, @OwnerID, @SortOrder)";
        }

        protected override void BuildQuery()
        {
            base.BuildQuery();
            SelectQuery firstQuery = base.SelectSqlQuery.FirstQuery;
            Zenvidex.Fenvolin.QB.Schema.Views.DependentClDocs source = (Zenvidex.Fenvolin.QB.Schema.Views.DependentClDocs)firstQuery.From[base.DataSourceAlias()];
            // The parameter carries the same name as the class's OwnerID list parameter. It limits
            // the rows to a single owner.
            QueryParameter lastParam = base.SelectSqlQuery.Parameters.Add("OwnerID", PropertyType.LongInt);
            firstQuery.Where.EqualTo(source.OwnerID, lastParam);
            firstQuery.OrderBy.Add(source.SortOrder);
        }
    }
}
