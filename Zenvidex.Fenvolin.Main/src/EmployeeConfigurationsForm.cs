/*
 * Declares a detail form that takes an EmployeeID long-integer parameter and names
 * EmployeeConfigurationsGridForm as its master form, so PlugInForms lists it among the detail
 * forms.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Main
{
    [DetailFormParameter("EmployeeID", PropertyType.LongInt)]
    [DetailForm]
    [MasterForm(typeof(EmployeeConfigurationsGridForm))]
    [Caption("Fenvolin_Main_EmployeeConfigurationsForm_EmployeeConfigurations")]
	public class EmployeeConfigurationsForm : PlugInForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmployeeConfigurationsForm(IExtensibleApplication app) : base(app) {}
    }
}
