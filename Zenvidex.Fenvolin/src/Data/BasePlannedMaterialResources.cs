/*
 * Typed list of planned material resources tied to one finished material resource. It selects from
 * the BasePlannedMaterialResources view and saves changes with insert, update and delete
 * statements taken from resource strings when the list is created. The Param attribute declares a
 * FinishedMaterialResourceID owner parameter with default -1. BuildQuery turns that parameter into
 * a Where condition, so only children of that one finished record are loaded.
 */
using System.Diagnostics;


// ReSharper disable once CheckNamespace
namespace Zenvidex.Fenvolin.Data {
    /// <summary>
    /// Список планируемых материальных ресурсов.
    /// </summary>
    [Caption("Fenvolin_MaterialResources_BasePlannedMaterialResourcesCaption")]
    [DataSource(QB.Views.BasePlannedMaterialResources)]
    [System.Runtime.InteropServices.ComVisible(false)]
    [Param("FinishedMaterialResourceID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
    public class BasePlannedMaterialResources : BaseMaterialResources<BasePlannedMaterialResource>, IBasePlannedMaterialResources {
        #region Properties

      /// <summary>
      /// [--metadoc--]
      /// Свойство описывающее идентификатор объекта
      /// </summary>
      public PropertyDef PlannedMaterialResourceID {
          [System.Diagnostics.DebuggerStepThrough]
          [DebuggerNonUserCode]
    get { return this.PropertyDefs[ResourceStrings.Get(33838)]; }}

      /// <summary>
      /// [--metadoc--]
      /// Свойство описывающее идентификатор родительского объекта
      /// </summary>
      public PropertyDef FinishedMaterialResourceID {
          [System.Diagnostics.DebuggerStepThrough]
          [DebuggerNonUserCode]
    get { return this.PropertyDefs[ResourceStrings.Get(33892)]; }}
        #endregion


        #region Methods

        
        /// <summary>
        /// [--metadoc--]
        /// Обработчик, который вызывается при создании экземпляра объекта типизированного списка.
        /// </summary>
        protected override void Created() {
            // The assignment runs after base.Created, so these three statements replace anything
            // the base handler may have set.
            base.Created();

            InsertSQL = ResourceStrings.Get(79332);
            UpdateSQL = ResourceStrings.Get(79578);
            DeleteSQL = ResourceStrings.Get(79824);
        }
        /// <summary>
        /// [--metadoc--]
        /// Построить/перестроить запрос (SelectQuery) по которому будет выполняться основной запрос для удаления, редактирования и сопутствующих операций.
        /// </summary>
        protected override void BuildQuery() {
            base.BuildQuery();
            
            // The filter is added to the first select of the query built by the base, on top of
            // its existing conditions.
            var query = SelectSqlQuery.FirstQuery;
            var DataSource = (QB.Schema.Views.BasePlannedMaterialResources)query.From[this.DataSourceAlias()];
            
            // The parameter uses the same resource key (33892) as the FinishedMaterialResourceID
            // property def, which lets the declared owner parameter supply its value.
            query.Where.EqualTo(DataSource.FinishedMaterialResourceID, SelectSqlQuery.Parameters.Add(ResourceStrings.Get(33892), PropertyType.LongInt));
        }
        #endregion

    }
}
