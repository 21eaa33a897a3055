/*
 * Declares the detail form for a registration card's goods movements, hosting
 * MovementOfGoodsGridForm as its master and taking one integer parameter, RegCardID; the class
 * itself adds only the application-taking constructor.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;


namespace Zenvidex.Fenvolin.Main
{
    [MasterForm(typeof(MovementOfGoodsGridForm))]
    [DetailForm]
    [DetailFormParameter("RegCardID", PropertyType.Integer)]
    [Caption("Fenvolin_Main_MovementOfGoodsForm_MovementOfGoodsForRegistrationCard")]
    public class MovementOfGoodsForm : PlugInForm
    {
        public MovementOfGoodsForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
