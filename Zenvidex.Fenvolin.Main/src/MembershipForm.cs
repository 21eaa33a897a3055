/*
 * Declares, only through attributes, a detail form for member objects that takes an integer
 * EmployeeID parameter and has MembershipGridForm as its master; it adds no behaviour of its own.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	[DetailFormParameter("EmployeeID", PropertyType.Integer)]
	[ObjectType(SystemObjectTypes.Members)]
	[Caption("Fenvolin_Main_Security_Membership")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Worker")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Worker32")]
  [MasterForm(typeof(MembershipGridForm))]
	[DetailForm()]
	public class MembershipForm : PlugInForm
	{
		public MembershipForm(IExtensibleApplication app)
			: base(app)
		{
		}
	}
}
