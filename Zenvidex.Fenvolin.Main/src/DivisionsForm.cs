/*
 * Main form for divisions, shown as an object list with master and detail parts. DivisionGridForm
 * is the master list for division objects, the form uses the same icon resources as
 * DivisionEditForm, and its constructor only passes the application on.
 */
using DevExpress.XtraEditors;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Подразделения
    /// </summary>
    [Caption("Fenvolin_Main_DivisionGridForm_Divisions")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Division")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Division32")]
    [MainForm]
    [MasterForm(typeof(DivisionGridForm))]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [ObjectType(SystemObjectTypes.Divisions)]
    public class DivisionsForm : ObjectPlugInForm
    {
        #region конструктор

        public DivisionsForm(IExtensibleApplication app)
            : base(app)
        {

        }
        #endregion конструктор
    }
}
