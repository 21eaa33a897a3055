/*
 * Defines the ownership hierarchy screen, a detail of OwnerHierarchyTreeForm that takes an integer
 * ObjectID parameter. Its detail area gets one extra form, tied to the current record through a
 * "#22" mapping.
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
	#region Owner hierarchy form
	[MasterForm(typeof (OwnerHierarchyTreeForm))]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "OwnerHierarchy")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "OwnerHierarchy32")]
	[DetailForm]
	[DetailFormParameter("ObjectID", PropertyType.Integer)]
	[Caption("Fenvolin_ObjectHierarchy_ObjectHierarchy")]
	public class OwnerHierarchyForm : PlugInForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OwnerHierarchyForm(IExtensibleApplication app)
			: base(app){
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitDetailForms()
		{
			base.InitDetailForms();
			// After the base detail forms are set up, one form of type "#type16777880" is added.
			// Any mappings it already holds are cleared, so mapping "#22" to "#22" is its only
			// link.
			IPlugInDetailForm detailForm = base.AddDetailForm("#type16777880");
			detailForm.Mappings.Clear();
			detailForm.Mappings.Add("#22", "#22");
		}
	}
	#endregion
}
