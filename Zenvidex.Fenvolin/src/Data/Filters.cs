/*
 * Loads and saves the Filter objects that belong to one form, chosen by the FormNotation
 * parameter. Created sets the stored procedure names used for writes and refresh, with insert and
 * update sharing one procedure. BuildQuery builds the select over the FormFilters view, returning
 * all of its columns and keeping only rows whose FormNotation equals @FormNotation.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Compression;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using System.Data.SqlClient;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Parameters;
using DevExpress.DataAccess.DataSourceSchema;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Data
{
    [
        ComVisible(false),
        Param("FormNotation", ParamType.String, null, PropertyRole.Caption),
        Caption("Fenvolin_Filters_Filters")
    ]
    public sealed class Filters : DataObjectList<Filter>, IFilters
    {
        public Filters()
            : base()
        {

        }
        /// <summary>
        /// Passes the application and owner on to SetCreateParams, unlike the parameterless
        /// constructor, which sets neither.
        /// </summary>
        public Filters(Zenvidex.Fenvolin.Data.Application app, object owner)
            : base()
        {
            this.SetCreateParams(app, owner);
        }
        protected override void Created()
        {
            base.Created();
            this.InsertSQL = "Fenvolin_Filters_Create";
            // Update calls the same procedure as insert, so both paths go through
            // Fenvolin_Filters_Create.
            this.UpdateSQL = "Fenvolin_Filters_Create";
            this.RefreshSQL = "Fenvolin_Filters_Refresh";
            this.DeleteSQL = "Fenvolin_RemoveObject";
        }
        protected override void BuildQuery()
        {
            base.BuildQuery();
            SelectQuery sql = Zenvidex.Fenvolin.QB.SqlQuery.CreateSelectQuery();
            Zenvidex.Fenvolin.QB.Schema.Views.FormFilters formFilters = sql.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.FormFilters>();
            sql.Columns.AddAllColumns(formFilters);
            // Restricts rows to one form. The @FormNotation name matches the BindParam on
            // Filter.FormNotation.
            sql.Where.EqualTo(formFilters.FormNotation, sql.Parameters.Add("@FormNotation", PropertyType.Text));
            this.SelectSqlQuery = (Zenvidex.Fenvolin.QB.SqlQuery)sql;
        }
    }
}
