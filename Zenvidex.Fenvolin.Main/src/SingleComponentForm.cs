/*
 * Defines the component detail screen. It is registered as a detail of SingleComponentDataForm and
 * takes an integer ID parameter. Its detail area holds a single viewer for linked files.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Columns;

namespace Zenvidex.Fenvolin.Main
{
	#region Component detail form
	[MasterForm(typeof(SingleComponentDataForm))]
	[DetailForm]
	[DetailFormParameter("ID", PropertyType.Integer)]
	[Caption("Fenvolin_Components_Component")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Component")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Component32")]
	public class SingleComponentForm : PlugInForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SingleComponentForm(IExtensibleApplication app)
			: base(app){
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitDetailForms()
		{
			// The only detail content is a LinkedFilesViewerSource built on the
			// FenvolinApplication and added under "#41606". This override does not call
			// base.InitDetailForms, so nothing else is added here.
			base.AddViewerSource(new LinkedFilesViewerSource(base.FenvolinApplication), "#41606", true);
		}
	}
	#endregion
}
