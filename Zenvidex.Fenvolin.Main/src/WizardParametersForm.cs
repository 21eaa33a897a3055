/*
 * Hosts the parameter-table wizard and, once its detail forms are set up, adds a
 * WizardParametersGridForm inside it as a visible detail.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main {
	// Мастер работы с именованными таблицами на основе параметров проекта
	[MasterForm(typeof(WizardParametersGridForm))]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ParameterTable")]
	[Caption("Vogbit_Main_LangId_TablesFromParametersCreationWizard")]
	public class WizardParametersForm : PlugInForm {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WizardParametersForm(IExtensibleApplication app)
			: base(app) {
		}

		// Создаем объект детализированной формы - WizardParametersGridForm
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitDetailForms() {
			base.InitDetailForms();
			// The base setup runs first. The detail is registered under its type's full name, and
			// Visible is set on the form this returns.
			base.AddDetailForm(typeof(WizardParametersGridForm).ToString()).Visible = true;
		}
	}
}
