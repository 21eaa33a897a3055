/*
 * Loads at most one message folder, matched by its ID parameter, from the folder view. The query
 * also requires the folder's EmployeeID to equal the current user, so the ID of another employee's
 * folder returns no row. A clone of the same query serves refreshes.
 */
using Zenvidex.Fenvolin.QB;
using System.Runtime.InteropServices;
using Views = Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [Param("ID", ParamType.LongInt, -1)]
    [ComVisible(false)]
    public sealed partial class SingleMessageFolders : MessageFoldersBase, ICreateSingleObject
    {
        protected override void BuildQuery()
        {
            SelectQuery query = SqlQuery.CreateSelectQuery();
            Views.MessageFolders vMessageFolders = query.From.AddView<Views.MessageFolders>("view_MessageFolders");
            query.Columns.AddAllColumns(vMessageFolders);
            query.Where.EqualTo(vMessageFolders.EmployeeID, this.Application.CurrentUserId);
            query.Where.EqualTo(vMessageFolders.ID, query.Parameters.Add("ID", PropertyType.Identifier));
            this.SelectSqlQuery = query.Owner.MainQuery;
            this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
        }
    }
}
