/*
 * A plug-in form for the planned consumption list, declared by its attributes as a detail form
 * that shows the grid form as its master and takes the CalculatedSpecificationID reference
 * parameter.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Форма планового потребления ресурсов
    /// </summary>
    [Caption("Vogbit_Main_LangId_MaterialConsumptions")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedResourceConsumption")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedResourceConsumption32")]
    [MasterForm(typeof(CalculatedResourceConsumptionsGridForm))]
    [DetailFormParameter("CalculatedSpecificationID", PropertyType.Identifier)]
    [DetailForm]
    public class CalculatedResourceConsumptionsForm : PlugInForm
    {
        public CalculatedResourceConsumptionsForm(IExtensibleApplication app)
            : base(app)
        { }
    }
}
