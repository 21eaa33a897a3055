/*
 * Loads the turnover rows of one registration card from the Turnover view and exposes the list's
 * definition for each field. BuildQuery selects every view column under alias t and filters by the
 * RegCardID parameter, which the class declares as LongInt with -1.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [Param("RegCardID", ParamType.LongInt, -1)]
    [ComVisible(false)]
    [Caption("Fenvolin_RegistrationCards_RegistrationCardsTurnover")]
    public sealed class RegistrationCardTurnovers : DataObjectList<RegistrationCardTurnover>, IRegistrationCardTurnovers
    {
        protected override void BuildQuery()
        {
            base.BuildQuery();
            SelectSqlQuery = new QB.SqlQuery();
            QB.SelectQuery selectQuery = SelectSqlQuery.CreateQuery();
            SelectSqlQuery.Add(selectQuery);
            QB.Schema.Views.Turnover turnover = selectQuery.From.AddView<QB.Schema.Views.Turnover>("t");
            selectQuery.Columns.AddAllColumns(turnover);
            // The refresh query is cloned before the selection filter is added. It is then
            // narrowed by both RegCardID and Date, the two key properties of
            // RegistrationCardTurnover, so it targets a single day's row. Its view is reached
            // through alias t and cast back to the Turnover type.
            RefreshSqlQuery = SelectSqlQuery.Clone();
            QB.SelectQuery firstQuery = RefreshSqlQuery.FirstQuery;
            QB.Schema.Views.Turnover refreshTurnover = (QB.Schema.Views.Turnover)firstQuery.From["t"];
            QB.QueryParameter regCardIdParameter = RefreshSqlQuery.Parameters.Add("RegCardID", PropertyType.Identifier);
            firstQuery.Where.EqualTo(refreshTurnover.RegCardID, regCardIdParameter);
            QB.QueryParameter dateParameter = RefreshSqlQuery.Parameters.Add("Date", PropertyType.DateTime);
            firstQuery.Where.EqualTo(refreshTurnover.Date, dateParameter);
            QB.QueryParameter regCardIdFilter = SelectSqlQuery.Parameters.Add("RegCardID", PropertyType.LongInt);
            selectQuery.Where.EqualTo(turnover.RegCardID, regCardIdFilter);
        }

        public PropertyDef RegCardID => this.PropertyDefs["RegCardID"];

        public PropertyDef Date => this.PropertyDefs["Date"];

        public PropertyDef Receipt => this.PropertyDefs["Receipt"];

        public PropertyDef Output => this.PropertyDefs["Output"];

        public PropertyDef OpeningBalance => this.PropertyDefs["OpeningBalance"];

        public PropertyDef ClosingBalance => this.PropertyDefs["ClosingBalance"];

        /// <summary>
        /// These keys use the field names with a lower-case _sum, not the property names. Unlike
        /// the movement list, the definitions here are returned as PropertyDef without a cast.
        /// </summary>
        public PropertyDef Receipt_Sum => this.PropertyDefs["Receipt_sum"];

        public PropertyDef Output_Sum => this.PropertyDefs["Output_sum"];

        public PropertyDef OpeningBalance_Sum => this.PropertyDefs["OpeningBalance_sum"];

        public PropertyDef ClosingBalance_Sum => this.PropertyDefs["ClosingBalance_sum"];
    }
}
