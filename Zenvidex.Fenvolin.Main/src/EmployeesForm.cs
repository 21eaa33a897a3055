/*
 * Registers the employees main form as a balloon-style object plug-in host, with EmployeesGridForm
 * as its master list. The constructor only hands the application to the base form, which supplies
 * all behavior.
 */
#region Using directives

using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

#endregion

namespace Zenvidex.Fenvolin.Main
{
  [MainForm, MasterForm(typeof(EmployeesGridForm)), ObjectType(SystemObjectTypes.Employees), Caption("Fenvolin_Main_EmployeesForm_Employees"), ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged), LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Employee32"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Employee")]
  public class EmployeesForm : ObjectPlugInForm
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public EmployeesForm(IExtensibleApplication app) : base(app)
    {
    }
  }
}
