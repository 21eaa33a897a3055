/*
 * Lists calculated documents of a single warehouse as the child grid of a warehouse navigator
 * form. GetDataSource picks the list from the WarehouseID form parameter.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Вогбит - дочерний список документов по складу.
    /// </summary>
    [ObjectGridAttributes(false)]
    [Caption("Vogbit_Main_CalculatedDocumentsForm_CalculatedDocuments")]
    public class CalcDocsByWarehouseGridForm : BaseCalcDocGridForm
    {
        #region Public Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="app">Приложение.</param>
        public CalcDocsByWarehouseGridForm(IExtensibleApplication app)
            : base(app)
        { }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Возвращает источник данных.
        /// </summary>
        /// <returns>Источник данных.</returns>
        protected override BizObjectList GetDataSource()
        {
            // The WarehouseID key is read through AccountingDocument's property names. When it is
            // assigned, the inventory module returns the calculated documents of that warehouse.
            if (!FormParams.NotAssigned(BizObjectListParameters.WarehouseID))
                return DataApplication.Inventory.CalculatedDocumentsByWarehouse(FormParams[BizObjectListParameters.WarehouseID].AsLongInt);

            // With no warehouse given, the base calculated document grid supplies the list.
            return base.GetDataSource();
        }
        #endregion
    }
}
