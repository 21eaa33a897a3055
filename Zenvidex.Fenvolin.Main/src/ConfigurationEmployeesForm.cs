/*
 * A container form with no logic of its own: the MasterForm attribute makes
 * ConfigurationEmployeesGridForm its master, and the caption and icon attributes set how it is
 * shown.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[MasterForm(typeof(ConfigurationEmployeesGridForm))]
	[Caption("Fenvolin_Main_ConfigurationEmployeesForm_ConfigurationEmployees")]
	[IconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Employee")]
	[LargeIconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Employee32")]
	public class ConfigurationEmployeesForm : PlugInForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConfigurationEmployeesForm(IExtensibleApplication app) : base(app)
		{
		}
	}
}
