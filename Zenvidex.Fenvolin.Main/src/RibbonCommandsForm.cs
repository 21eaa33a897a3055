/*
 * Main menu form that lists ribbon commands by hosting RibbonCommandsGridForm as its master grid,
 * with small and large icons taken from resources.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_MainCommandsForm_MainFormRibbonCommands")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RibbonCommands")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RibbonCommands32")]
	[MasterForm(typeof(RibbonCommandsGridForm))]
	[MainForm]
	public class RibbonCommandsForm : PlugInForm
	{
		public RibbonCommandsForm(IExtensibleApplication app) : base(app)
		{
		}
	}
}
