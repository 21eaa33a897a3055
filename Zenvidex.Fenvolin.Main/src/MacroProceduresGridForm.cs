/*
 * Shows the application's macro procedures in a grid-only view from which one can be picked.
 * GetDataSource supplies a ProcedureItems list, and InitializeColumns shows four of its
 * properties. LocateStartValue moves to a starting row when the caller passes a property name and
 * a value, which is how the lookup control preselects the current procedure.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Класс описывает форму выбора процедур.
    /// </summary>
    [ComVisible(false)]
    [DisableCustomizeMacro]
    [Caption("Fenvolin_Main_MacroProceduresGridForm_Procedures")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class MacroProceduresGridForm : DataViewForm
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public MacroProceduresGridForm()
            : base()
        { }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="app">Ссылка на интерфейс внешнего приложения.</param>
        public MacroProceduresGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        /// <summary>
        /// Инициализирует колонки грида в соответствии с коллекцией атрибутов объекта <see cref="BizObjectList"/>.
        /// </summary>
        /// <param name="bizObjectList">объект <see cref="BizObjectList"/></param>
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            // The cast assumes the list came from GetDataSource; any other BizObjectList type
            // throws InvalidCastException here.
            ProcedureItems procedure = (ProcedureItems)bizObjectList;
            // Columns appear in this order: caption, name, parameter, description.
            DataControl.Columns.Add(procedure.PropertyDefs["CaptionText"]);
            DataControl.Columns.Add(procedure.PropertyDefs["Name"]);
            DataControl.Columns.Add(procedure.PropertyDefs["Parameter"]);
            DataControl.Columns.Add(procedure.PropertyDefs["Description"]);
        }

        /// <summary>
        /// Возвращает объект BizObjectList
        /// </summary>
        /// <returns>объект BizObjectList</returns>
        protected override BizObjectList GetDataSource()
        {
            // A new list is built on every call, so each load reflects the macro manager's
            // contents at that moment.
            return new ProcedureItems(DataApplication);
        }

        /// <summary>
        /// Locate на заданый объект
        /// </summary>
        protected override void LocateStartValue()
        {
            // All three checks must hold. For example, the lookup control passes PropertyName
            // "Name" and the current procedure name, and the grid moves to the row with that name.
            if (FormParams.Contains("PropertyName") && FormParams.Contains("Value") && FormParams["Value"].Value != null)
            {
                ((IPlugInDataForm)this).Locate(FormParams["PropertyName"].AsString, FormParams["Value"].Value);
                // Clearing Value makes the condition fail on later calls, so the grid moves to the
                // start row only once.
                FormParams["Value"].Value = null;
            }
        }
    }
}
