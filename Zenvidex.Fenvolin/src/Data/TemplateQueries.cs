/*
 * Loads and saves the TemplateQuery links that belong to one report template, selected by a
 * TemplateID parameter declared as a long integer with a default of -1. Created sets the stored
 * procedures for add, update and delete. BuildQuery extends the select built by the base class
 * with a filter on TemplateID. The properties return the list's field definitions by name, for
 * code that works with columns rather than items.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data;
using System.IO.Compression;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Parameters;
using DevExpress.DataAccess.DataSourceSchema;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [
        ComVisible(false),
        Param("TemplateID", ParamType.LongInt, -1),
        Caption("Fenvolin_LangId_ReportTemplateQueries"),
        DataSource(Views.TemplateQueries)
    ]
    public sealed class TemplateQueries : BaseQueries<TemplateQuery>, ITemplateQueries
    {
        public TemplateQueries()
            : base()
        {

        }
        protected override void Created()
        {
            base.Created();
            // Only insert, update and delete are set here; RefreshSQL keeps whatever the base
            // class assigns.
            this.InsertSQL = "Fenvolin_TemplateQueries_AddTemplateQuery";
            this.UpdateSQL = "Fenvolin_TemplateQueries_UpdateTemplateQuery";
            this.DeleteSQL = "Fenvolin_TemplateQueries_DeleteTemplateQuery";
        }
        protected override void BuildQuery()
        {
            base.BuildQuery();
            // Must run after base.BuildQuery, because it reads SelectSqlQuery and its first query,
            // which the base call sets up.
            var sql = this.SelectSqlQuery.FirstQuery;
            Zenvidex.Fenvolin.QB.Schema.Views.TemplateQueries q =
                             (Zenvidex.Fenvolin.QB.Schema.Views.TemplateQueries)sql.From[this.DataSourceAlias()];
            // The @TemplateID parameter is added to the outer SelectSqlQuery, while the condition
            // goes on its first query; the name matches the BindParam on TemplateQuery.TemplateID.
            sql.Where.EqualTo(q.TemplateID, this.SelectSqlQuery.Parameters.Add("@TemplateID", PropertyType.LongInt));
        }

        public FieldPropertyDef TemplateID
        {
            get
            {
                // Each of these properties looks its definition up by name and casts it. A
                // definition that is not a FieldPropertyDef throws InvalidCastException.
                return (FieldPropertyDef)this.PropertyDefs["TemplateID"];
            }
        }
        public FieldPropertyDef QueryID
        {
            get
            {
                return (FieldPropertyDef)this.PropertyDefs["QueryID"];
            }
        }
        public FieldPropertyDef UseParams
        {
            get
            {
                return (FieldPropertyDef)this.PropertyDefs["UseParams"];
            }
        }
        public FieldPropertyDef Comment
        {
            get
            {
                // Comment and ParameterFormType have no matching property declared on
                // TemplateQuery in this code, so their definitions come from PropertyDefs as the
                // base class fills it.
                return (FieldPropertyDef)this.PropertyDefs["Comment"];
            }
        }
        public FieldPropertyDef ParameterFormType
        {
            get
            {
                return (FieldPropertyDef)this.PropertyDefs["ParameterFormType"];
            }
        }
    }
}
