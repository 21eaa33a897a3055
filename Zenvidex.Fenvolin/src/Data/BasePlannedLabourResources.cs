/*
 * Typed list of planned labour resources tied to one finished labour resource. It reads rows from
 * the BasePlannedLabourResources view and writes them with insert, update and delete statements
 * loaded from resource strings when the list is created. The Param attribute declares a
 * FinishedLabourResourceID owner parameter with default -1. BuildQuery adds a filter on that
 * parameter, so the list only holds rows whose FinishedLabourResourceID equals the owner ID it was
 * given.
 */
using System.Diagnostics;


// ReSharper disable once CheckNamespace
namespace Zenvidex.Fenvolin.Data {
    /// <summary>
    /// Список планируемых трудовых ресурсов.
    /// </summary>
    [DataSource(QB.Views.BasePlannedLabourResources)]
    [Caption("Fenvolin_LabourResources_BasePlannedLabourResourcesCaption")]
    [System.Runtime.InteropServices.ComVisible(false)]
    [Param("FinishedLabourResourceID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
    public class BasePlannedLabourResources : BaseLabourResources<BasePlannedLabourResource>, IBasePlannedLabourResources {
        #region Properties

      /// <summary>
      /// [--metadoc--]
      /// Свойство описывающее идентификатор объекта
      /// </summary>
      public PropertyDef PlannedLabourResourceID {
          [System.Diagnostics.DebuggerStepThrough]
          [DebuggerNonUserCode]
    get { return this.PropertyDefs[ResourceStrings.Get(33574)]; }}

      /// <summary>
      /// [--metadoc--]
      /// Свойство описывающее идентификатор родительского объекта
      /// </summary>
      public PropertyDef FinishedLabourResourceID {
          [System.Diagnostics.DebuggerStepThrough]
          [DebuggerNonUserCode]
    get { return this.PropertyDefs[ResourceStrings.Get(33624)]; }}
        #endregion


        #region Methods

        
        /// <summary>
        /// [--metadoc--]
        /// Обработчик, который вызывается при создании экземпляра объекта типизированного списка.
        /// </summary>
        protected override void Created() {
            // The statements are assigned after the base handler runs, so these are the values the
            // list keeps even if the base sets its own.
            base.Created();

            InsertSQL = ResourceStrings.Get(78762);
            UpdateSQL = ResourceStrings.Get(78996);
            DeleteSQL = ResourceStrings.Get(79230);
        }
        /// <summary>
        /// [--metadoc--]
        /// Построить/перестроить запрос (SelectQuery) по которому будет выполняться основной запрос для удаления, редактирования и сопутствующих операций.
        /// </summary>
        protected override void BuildQuery() {
            base.BuildQuery();
            
            // The filter is added to the first select of the query the base has just built, and it
            // is appended to the conditions already there.
            var query = SelectSqlQuery.FirstQuery;
            var DataSource = (QB.Schema.Views.BasePlannedLabourResources)query.From[this.DataSourceAlias()];
            
            // The parameter is registered under the same resource key (33624) as the
            // FinishedLabourResourceID property def, so the owner ID declared in Param binds to
            // it.
            query.Where.EqualTo(DataSource.FinishedLabourResourceID, SelectSqlQuery.Parameters.Add(ResourceStrings.Get(33624), PropertyType.LongInt));
        }
        #endregion

    }
}
