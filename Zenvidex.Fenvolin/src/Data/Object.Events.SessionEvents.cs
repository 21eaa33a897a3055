/*
 * Lists the events of one session, with no date filter, and its delete removes the detail rows of
 * every event in that session.
 */
using System.Linq;
using Zenvidex.Fenvolin.QB;
namespace Zenvidex.Fenvolin.Data
{
    [Param("SessionID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
    public sealed class SessionEvents : BaseEvents
    {
        #region Override Methods
        protected override void BuildQuery()
        {
            base.BuildQuery();

            DeleteSQL = "delete from [Fenvolin10Data.dbo.EventData] where (EventID in (select ID from [Fenvolin10Data.dbo.Events] where (SessionID = :SessionID)))";

            SelectQuery query = SelectSqlQuery.FirstQuery;
            // Adds a SessionID equality to the base query, and the parameter name matches
            // :SessionID in the delete.
            query.Where.And(query.Columns[SysFieldNames.SessionID].EqualTo(query.Parameters.Add(SysFieldNames.SessionID, PropertyType.LongInt)));
        }
        #endregion
    }
}
