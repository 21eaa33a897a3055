/*
 * Declares, only through attributes, a detail form for member objects that takes an integer
 * DivisionID parameter and has MembersGridForm as its master; it adds no behaviour of its own.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	[ObjectType(SystemObjectTypes.Members)]
	[MasterForm(typeof(MembersGridForm))]
	[DetailForm()]
	[DetailFormParameter("DivisionID", PropertyType.Integer)]
	[Caption("Fenvolin_Main_Security_Members")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Employee")]
	public class MembersForm : PlugInForm
	{
		public MembersForm(IExtensibleApplication app)
			: base(app)
		{
		}
	}
}
