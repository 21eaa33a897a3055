using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Плагин "Данные о расходе инфраструктуры, учтенном первичным документом"
    /// </summary>
    [DetailForm, DetailFormParameter("ID",  PropertyType.Identifier)]
	[MasterForm(typeof(AccountingResourceConsumptionsGridForm))]
	[Caption("Fenvolin_Main_LangId_MaterialConsumption")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingResourceConsumption")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingResourceConsumption32")]
	public class AccountingResourceConsumptionForm : PlugInForm
	{
        /// <summary>
		/// Конструктор
		/// </summary>
		public AccountingResourceConsumptionForm(IExtensibleApplication app) :
			base(app)
        {
        }
	}
}
