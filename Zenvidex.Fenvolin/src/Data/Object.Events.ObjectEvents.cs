/*
 * Lists the events of one object within a date range, and defines a delete that removes the detail
 * rows of exactly those events.
 */
using System;
using Zenvidex.Fenvolin.QB;
namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// The owner ID defaults to -1 and the dates span 1900 to 2099, so an unset range covers every
    /// date in that span.
    /// </summary>
    [Param("ObjectID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
    [Param("BeginDate", ParamType.DateTime, "1900-01-01 00:00:00")]
    [Param("EndDate", ParamType.DateTime, "2099-12-31 23:59:59")]
    public sealed class ObjectEvents : BaseEvents
    {
        #region Override Methods
        protected override void BuildQuery()
        {
            base.BuildQuery();
            // The :ObjectID, :BeginDate and :EndDate placeholders must keep the same names as the
            // Param attributes.
            DeleteSQL = "DELETE FROM [Fenvolin10Data.dbo.EventData] " +
                          "WHERE (EventId IN (SELECT ID FROM [Fenvolin10Data.dbo.Events] WHERE ([ObjectID] = :ObjectID) AND " +
                          "([Date] BETWEEN :BeginDate and :EndDate)))";
            SelectQuery query = SelectSqlQuery.FirstQuery;
            // Adds the conditions with And to the base query, and SQL BETWEEN includes both end
            // dates.
            query.Where.And(query.Columns["ObjectID"].EqualTo(query.Parameters.Add("ObjectID", PropertyType.LongInt)).And(query.Columns[SysFieldNames.Date].Between(query.Parameters.Add("BeginDate", PropertyType.DateTime), query.Parameters.Add("EndDate", PropertyType.DateTime))));
        }
        #endregion
    }
}
