/*
 * Lists the events of one user within a date range, and defines a delete that removes the detail
 * rows of those events.
 */
using System;
using Zenvidex.Fenvolin.QB;
namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Without a supplied value, UserID is -1 and the range runs from 1900 to 2099.
    /// </summary>
    [Param("UserID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
    [Param("BeginDate", ParamType.DateTime, "1900-01-01 00:00:00")]
    [Param("EndDate", ParamType.DateTime, "2099-12-31 23:59:59")]
    public sealed class UserEvents : BaseEvents
    {
        #region Override Methods

        protected override void BuildQuery()
        {
            base.BuildQuery();
            DeleteSQL = "DELETE FROM [Fenvolin10Data.dbo.EventData] WHERE (EventId IN (SELECT ID FROM [Fenvolin10Data.dbo.Events] WHERE (UserID = :UserID) and (Date BETWEEN :BeginDate AND :EndDate)))";

            SelectQuery query = SelectSqlQuery.FirstQuery;
            // Filters on UserID and the inclusive date range, and the parameter names match the
            // :UserID, :BeginDate and :EndDate placeholders in the delete.
            query.Where.And(query.Columns[SysFieldNames.UserID].EqualTo(query.Parameters.Add(SysFieldNames.UserID, PropertyType.LongInt)).And(query.Columns[SysFieldNames.Date].Between(query.Parameters.Add("BeginDate", PropertyType.DateTime), query.Parameters.Add("EndDate", PropertyType.DateTime))));
        }
        #endregion
    }
}
