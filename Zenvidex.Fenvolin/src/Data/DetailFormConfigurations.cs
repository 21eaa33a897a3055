/*
 * Defines the list of configuration links for one detail form. Rows come from the
 * DetailFormConfigurations view filtered by the DetailFormID parameter, and inserts, updates and
 * deletes go through three stored procedures. BuildQuery builds both the select query and a
 * per-row refresh query. The list exposes the row fields as property definitions.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using v_DetailFormConfigurations = Zenvidex.Fenvolin.QB.Schema.Views.DetailFormConfigurations;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// DetailFormID defaults to -1 until a caller sets it, as the settings subsystem's
    /// DetailFormConfigurations method does.
    /// </summary>
    [ComVisible(false), Caption("Fenvolin_DetailFormConfigurations_DetailFormConfigurations")]
    [Param("DetailFormID", ParamType.LongInt, -1)]
    public sealed class DetailFormConfigurations : DataObjectList<DetailFormConfiguration>, IDetailFormConfigurations
    {
        #region Основные методы
        protected override void Created()
        {
            base.Created();
            // Names the stored procedures the base list uses to insert, update and delete rows.
            this.InsertSQL = "system.spi_DetailFormConfigurations";
            this.UpdateSQL = "system.spu_DetailFormConfigurations";
            this.DeleteSQL = "system.spd_DetailFormConfigurations";
        }

        protected override void BuildQuery()
        {
            base.BuildQuery();
            // Discards the select query the base built, so the list holds only the query added
            // below.
            this.SelectSqlQuery = null;

            var query = this.SelectSqlQuery.CreateQuery();
            this.SelectSqlQuery.Add(query);

            // The alias string is reused verbatim to find the view in the refresh clone, so both
            // occurrences must stay identical.
            var mainView = query.From.AddView<v_DetailFormConfigurations>("Конфигурации!?атали?карточки");
            query.Columns.AddAllColumns(mainView);

            // The clone is taken before the DetailFormID filter is added, so a row refresh filters
            // by its ID alone; moving the clone below that line would make the refresh also need
            // DetailFormID.
            this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
            var refreshQuery = this.RefreshSqlQuery.FirstQuery;
            var refreshView = (v_DetailFormConfigurations)refreshQuery.From["Конфигурации!?атали?карточки"];
            var idParam = this.RefreshSqlQuery.Parameters.Add("ID", PropertyType.Identifier);
            refreshQuery.Where.EqualTo(refreshView.ID, idParam);
            
            query.Where.EqualTo(mainView.DetailFormID, this.SelectSqlQuery.Parameters.Add("DetailFormID", PropertyType.LongInt));
        }
        #endregion

        #region Вычислиемые поля
        public override bool CanDelete
        {
            get
            {
                // A single remaining row can't be deleted, so a detail form keeps at least one
                // configuration link through this list; empty lists and lists of two or more rows
                // fall back to the base rule.
                if (this.Count == 1)
                    return false;
                return base.CanDelete;
            }
        }
        #endregion
        #region Свойства объекта
        /// <summary>
        /// Each accessor casts the definition found under the field name, so these names must match
        /// the FieldName attributes on DetailFormConfiguration.
        /// </summary>
        public FieldPropertyDef ID
        {
            get { return (FieldPropertyDef)this.PropertyDefs["ID"]; }
        }
        
        public FieldPropertyDef DetailFormID
        {
            get { return (FieldPropertyDef)this.PropertyDefs["DetailFormID"]; }
        }

        public FieldPropertyDef ConfigurationID
        {
            get { return (FieldPropertyDef)this.PropertyDefs["ConfigurationID"]; }
        }

        public FieldPropertyDef ConfigurationNotation
        {
            get { return (FieldPropertyDef)this.PropertyDefs["ConfigurationNotation"]; }
        }

        public FieldPropertyDef ConfigurationComment
        {
            get { return (FieldPropertyDef)this.PropertyDefs["ConfigurationComment"]; }
        }

        public FieldPropertyDef IsPersonalConfiguration
        {
            get { return (FieldPropertyDef)this.PropertyDefs["IsPersonalConfiguration"]; }
        }
        #endregion
    }
}
