/*
 * Lists accounting documents of a single warehouse as the child grid of a warehouse navigator
 * form. GetDataSource picks the list from the WarehouseID form parameter.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Вогбит - дочерний список документов по складу.
    /// </summary>
    [ObjectGridAttributes(false)]
    public class AccDocsByWarehouseGridForm : BaseAccDocGridForm
    {
        #region Public Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="app">Приложение.</param>
        public AccDocsByWarehouseGridForm(IExtensibleApplication app) : base(app)
        { }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Возвращает источник данных.
        /// </summary>
        /// <returns>Источник данных.</returns>
        protected override BizObjectList GetDataSource()
        {
            // NotAssigned is negated here, so this branch runs only when a WarehouseID has been
            // passed in. The inventory module then returns only that warehouse's documents.
            if (!FormParams.NotAssigned(BizObjectListParameters.WarehouseID))
                return DataApplication.Inventory.AccountingDocumentsByWarehouse(FormParams[BizObjectListParameters.WarehouseID].AsLongInt);

            // With no warehouse given, the list falls back to whatever the base accounting
            // document grid returns.
            return base.GetDataSource();
        }
        #endregion
    }
}
