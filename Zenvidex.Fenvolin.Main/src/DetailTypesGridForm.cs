/*
 * Shows the detail types in a vertical grid. GetDataSource returns the list held by the security
 * subsystem, and InitializeColumns adds four columns from that list's property definitions.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_ObjectTypePermissionsForm_ObjectTypePermissions")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class DetailTypesGridForm : DataViewForm
    {
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        /// <param name="app">приложение, которому принадлежит данный объект</param>
        public DetailTypesGridForm(IExtensibleApplication app) : base(app)
        {
        }

        /// <summary>
        /// Заполняет колонки на вкладке представления значений.
        /// </summary>
        /// <param name="bizObjectList">Множество объектов.</param>
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);

            // Columns are looked up by property name in the list's definitions and appear in this
            // order, so each name has to match a definition of the list.
            AddColumn(bizObjectList.PropertyDefs["DetailType"]);
            AddColumn(bizObjectList.PropertyDefs["Caption"]);
            AddColumn(bizObjectList.PropertyDefs["ClassForm"]);
            AddColumn(bizObjectList.PropertyDefs["Icon"]);

        }

        /// <summary>
        /// Возвращает множество.
        /// </summary>
        protected override BizObjectList GetDataSource()
        {
            // The shared list is returned as it is, without a Refresh, so the grid shows whatever
            // the security subsystem currently holds.
            return DataApplication.Security.DetailTypes;
        }
    }
}
