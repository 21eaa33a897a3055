using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Вогбит - бухгалтерские расходы материалов.
    /// </summary>
    [Caption("Vogbit_Main_LangId_MaterialConsumptions")]
    [DetailForm]
    [DetailFormParameter("AccountingSpecificationID", PropertyType.LongInt)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingResourceConsumption")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingResourceConsumption32")]
    [MasterForm(typeof(AccountingResourceConsumptionsGridForm))]
    public class AccountingResourceConsumptionsForm : PlugInForm
    {
        #region Public Constructor

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="app">Приложение.</param>
        public AccountingResourceConsumptionsForm(IExtensibleApplication app) : base(app)
        { }
        #endregion
    }
}
