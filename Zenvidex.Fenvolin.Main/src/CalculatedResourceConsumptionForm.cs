/*
 * A detail panel for calculated material consumption. It adds nothing to PlugInForm. Its
 * attributes set CalculatedResourceConsumptionsGridForm as the master and take an Int32
 * "CalculatedSpecificationID" parameter, not the "ID" parameter that the other detail panels here
 * use.
 */
using System.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main.Editors;
using Zenvidex.Fenvolin.Main.Properties;
using DataSet = System.Data.DataSet;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_LangId_MaterialConsumption")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedResourceConsumption")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedResourceConsumption32")]
    [DetailForm]
    [DetailFormParameter("CalculatedSpecificationID", PropertyType.Integer)]
    [MasterForm(typeof(CalculatedResourceConsumptionsGridForm))]
    public class CalculatedResourceConsumptionForm : PlugInForm
    {
        #region Constructors

        public CalculatedResourceConsumptionForm(IExtensibleApplication app)
            : base(app)
        {
        }

        #endregion
    }
}
