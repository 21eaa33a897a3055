/*
 * Routes report requests from this plug-in window to its master grid window, adding no logic of
 * its own. Both report methods cast MasterForm to EmployeeReportsGridForm and pass their arguments
 * through unchanged.
 */
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Printing;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// The MasterForm attribute names EmployeeReportsGridForm, and both report methods cast
    /// MasterForm to that type; any other type there makes the casts throw InvalidCastException.
    /// </summary>
    [Caption("Fenvolin_Main_EmployeeReportsForm_MyReports")]
    [MainForm()]
    [MasterForm(typeof(EmployeeReportsGridForm))]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "EmployeeReport")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "EmployeeReport32")]
    public class EmployeeReportsForm : PlugInForm, IReportExecutor
    {
        /// <summary>
        /// Keeps no state of its own and only passes the application to the base form.
        /// </summary>
        public EmployeeReportsForm(IExtensibleApplication app)
            : base(app)
        {
        }

        #region IReportExecutor 
        /// <summary>
        /// жДааЗЂЙиЕБЧАЪЕЬхЕФБЈИцЁЃ
        /// </summary>
        /// <param name="currentDataSource">ЕБЧАЪ§ОндД</param>
        public void ExecuteCurrentReport(BizObjectList currentDataSource)
        {
            ((EmployeeReportsGridForm)(this.MasterForm)).ExecuteCurrentReport(currentDataSource);
        }

        /// <summary>
        /// жДааЗЂЙиЕБЧАбЁдёЕФСаБэБЈИц.
        /// </summary>
        /// <param name="currentDataSource">ЕБЧАЪ§ОндД</param>
        /// <param name="selectedItems">бЁдёЕФЪ§ОнЯю</param>
        public void ExecuteCurrentReport(DataObjectList currentDataSource, BizObject[] selectedItems)
        {
            ((EmployeeReportsGridForm)(this.MasterForm)).ExecuteCurrentReport(currentDataSource, selectedItems);
        }
        #endregion
    }
}
