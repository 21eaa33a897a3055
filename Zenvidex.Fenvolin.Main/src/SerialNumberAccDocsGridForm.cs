/*
 * A read-only grid of accounting documents for one serial number. It loads that serial number's
 * documents and removes the editing and acceptance buttons that the base toolbar adds.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Vogbit_Main_AccountingDocumentsForm_AccountingDocuments")]
	[ObjectGridAttributes(false)]
	public class SerialNumberAccDocsGridForm : BaseAccDocGridForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SerialNumberAccDocsGridForm(IExtensibleApplication app)
			: base(app)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override BizObjectList GetDataSource()
		{
			// Without a SerialNumberID, the base data source is used instead. The parameter is
			// read as a long integer ID.
			if (!base.FormParams.NotAssigned("SerialNumberID"))
			{
				return base.DataApplication.Inventory.SerialNumberAccDocs(base.FormParams["SerialNumberID"].AsLongInt);
			}
			return base.GetDataSource();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			// Must run after base.InitializeToolBar, because AcceptDocument and UnAcceptDocument
			// exist only once the base has added them.
			base.BarCommands.RemoveCommand("BarNewButton");
			base.BarCommands.RemoveCommand("BarCopyButton");
			base.BarCommands.RemoveCommand("BarDeleteButton");
			base.BarCommands.RemoveCommand("BarEditButton");
			base.BarCommands.RemoveCommand("AcceptDocument");
			base.BarCommands.RemoveCommand("UnAcceptDocument");
		}
	}
}
