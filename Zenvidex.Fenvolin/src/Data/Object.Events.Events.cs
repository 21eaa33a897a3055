/*
 * Lists all events whose date lies in an inclusive range; unlike the narrower lists it sets no
 * delete statement.
 */
using System;
using Zenvidex.Fenvolin.QB;
namespace Zenvidex.Fenvolin.Data
{
    [Param("BeginDate", ParamType.DateTime, "1900-01-01 00:00:00")]
    [Param("EndDate", ParamType.DateTime, "2099-12-31 23:59:59")]
    [Caption("Fenvolin_Events_Events")]
    public sealed class Events : BaseEvents
    {
        protected override void BuildQuery()
        {
            base.BuildQuery();
            SelectQuery query = SelectSqlQuery.FirstQuery;
            query.Where.And(query.Columns[SysFieldNames.Date].Between(query.Parameters.Add("BeginDate", PropertyType.DateTime), query.Parameters.Add("EndDate", PropertyType.DateTime)));
        }
    }
}
