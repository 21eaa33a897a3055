/*
 * Links a report template to a query, with a flag saying whether the query's parameters apply.
 * GetQueryData fetches the query's data through a stored procedure keyed by QueryID and returns
 * the "Expr1" value, or null when the result has no such key. InternalPropAllowEdit allows editing
 * of exactly the three properties declared here. Posting is overridden with an empty body, so the
 * inherited posting step does not run for this type.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data;
using System.IO.Compression;
using System.Linq;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Parameters;
using DevExpress.DataAccess.DataSourceSchema;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [
        Caption("Fenvolin_TemplateQueries_ReportTemplateQuery"),
        ComVisible(false)
    ]
    public sealed class TemplateQuery : BaseQuery, ITemplateQuery
    {
        [FieldName("TemplateID")]
        [IsRequired]
        [BindParam("@TemplateID")]
        [ObjectType(SystemObjectTypes.ReportTemplates)]
        [PropertyAccess(PropertyAccess.Insert)]
        [Caption("Fenvolin_TemplateBlanks_ReportTemplateIdentifier")]
        [Description("Fenvolin_TemplateQueries_ReportTemplateIdentifierDescription")]
        public IdFieldProperty TemplateID { get; }
        [FieldName("QueryID")]
        [IsRequired]
        [ObjectType(SystemObjectTypes.Queries)]
        [PropertyAccess(PropertyAccess.Insert)]
        [Caption("Fenvolin_TemplateQueries_QueryIdentifierDescription")]
        [Description("Fenvolin_TemplateQueries_QueryIdentifierDescription")]
        public IdFieldProperty QueryID { get; }
        [FieldName("UseParams")]
        [IsRequired]
        [DefaultValue(false)]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_LangId_UseParameters")]
        [Description("Fenvolin_TemplateQueries_UseQueryParametersDescription")]
        public BoolFieldProperty UseParams { get; }
        public TemplateQuery() : base()
        {
            this.TemplateID = new IdFieldProperty(this);
            this.QueryID = new IdFieldProperty(this);
            this.UseParams = new BoolFieldProperty(this);
        }
        protected internal override object GetQueryData()
        {
            // Uses QueryID alone; TemplateID and UseParams play no part in what is returned.
            KeyValueList temp = this.Application.ProcQuery("Fenvolin_TemplateQueries_SelectTemplateQuery", false,
                               new object[] { "@QueryID", this.QueryID.AsLongInt });
            // Returns null when the result has no "Expr1" key, so callers must handle null as well
            // as a stored null value.
            return temp.Contains("Expr1") ? temp["Expr1"].Value : null;
        }
        protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            // The result does not depend on the incoming allow value. TemplateID, QueryID and
            // UseParams always return true, and every other property, inherited ones included,
            // returns false.
            if (
                 prop == this.TemplateID ||
                 prop == this.QueryID ||
                 prop == this.UseParams
               )
                return true;
            return false;
        }
        /// <summary>
        /// The base.Posting call is left out on purpose, so nothing inherited is written into the
        /// data row before saving.
        /// </summary>
        protected override void Posting()
        {
        }
    }
}
