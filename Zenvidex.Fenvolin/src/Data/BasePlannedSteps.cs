/*
 * Sealed typed list of planned steps belonging to one finished step. It loads from the
 * BasePlannedSteps view and saves with insert, update and delete statements read from resource
 * strings when the list is created. The Param attribute declares a FinishedStepID owner parameter
 * with default -1. BuildQuery limits the select to rows whose FinishedStepID equals that
 * parameter.
 */
using System.Diagnostics;


// ReSharper disable once CheckNamespace
namespace Zenvidex.Fenvolin.Data {
    /// <summary>
    /// Список планируемых шагов.
    /// </summary>
    [DataSource(QB.Views.BasePlannedSteps)]
    [System.Runtime.InteropServices.ComVisible(false)]
    [Param("FinishedStepID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
    [Caption("Fenvolin_PlannedSteps_BasePlannedSteps")]
    public sealed class BasePlannedSteps : BaseSteps<BasePlannedStep>, IBasePlannedSteps {
        #region Properties

      /// <summary>
      /// [--metadoc--]
      /// Свойство описывающее идентификатор родительского объекта
      /// </summary>
      public PropertyDef FinishedStepID {
          [System.Diagnostics.DebuggerStepThrough]
          [DebuggerNonUserCode]
    get { return this.PropertyDefs[ResourceStrings.Get(34050)]; }}

      /// <summary>
      /// [--metadoc--]
      /// Свойство описывающее идентификатор объекта
      /// </summary>
      public PropertyDef PlannedStepID {
          [System.Diagnostics.DebuggerStepThrough]
          [DebuggerNonUserCode]
    get { return this.PropertyDefs[ResourceStrings.Get(34082)]; }}
        #endregion


        #region Methods

        
        /// <summary>
        /// [--metadoc--]
        /// Обработчик, который вызывается при создании экземпляра объекта типизированного списка.
        /// </summary>
        protected override void Created() {
            // Placed after base.Created so these statements are the ones the list keeps.
            base.Created();

            InsertSQL = ResourceStrings.Get(79930);
            UpdateSQL = ResourceStrings.Get(80100);
            DeleteSQL = ResourceStrings.Get(80270);
        }
        /// <summary>
        /// [--metadoc--]
        /// Построить/перестроить запрос (SelectQuery) по которому будет выполняться основной запрос для удаления, редактирования и сопутствующих операций.
        /// </summary>
        protected override void BuildQuery() {
            base.BuildQuery();
            
            var query = SelectSqlQuery.FirstQuery;
            var DataSource = (QB.Schema.Views.BasePlannedSteps)query.From[this.DataSourceAlias()];
            
            // The parameter is registered under the same resource key (34050) as the
            // FinishedStepID property def, which ties the owner ID from Param to this condition.
            query.Where.EqualTo(DataSource.FinishedStepID, SelectSqlQuery.Parameters.Add(ResourceStrings.Get(34050), PropertyType.LongInt));
        }
        #endregion

    }
}
