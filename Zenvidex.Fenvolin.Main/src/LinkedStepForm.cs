/*
 * Hosts the linked steps list as a generic plug-in page for step items. It names
 * LinkedStepGridForm as its master form, and that grid reads the item's ObjectID to fetch its
 * linked steps.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_LinkedStepItemGridForm_LinkedSteps")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedStep")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedStep32")]
	[ObjectType(SystemObjectTypes.LinkedSteps)]
	[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
	[MasterForm(typeof(LinkedStepGridForm))]
	public class LinkedStepForm : ObjectPlugInForm
	{
		public LinkedStepForm(IExtensibleApplication app)
			: base(app)
		{
		}
	}
}
