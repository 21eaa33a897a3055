/*
 * Declares the detail form for a stock card's turnover. It takes a long-integer RegCardID
 * parameter, the same name that RegistrationCardTurnoverGridForm reads to load its rows, and it
 * names that grid form as its master.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_RegistrationCardTurnoverForm_RegistrationCardsTurnover")]
    [DetailForm]
    [DetailFormParameter("RegCardID", PropertyType.LongInt)]
    [MasterForm(typeof(RegistrationCardTurnoverGridForm))]
    public class RegistrationCardTurnoverForm : PlugInForm
    {
        #region конструктор

        public RegistrationCardTurnoverForm(IExtensibleApplication app)
            : base(app)
        {

        }
        #endregion конструктор
    }
}
