/*
 * A read-only grid of accounting documents for one nomenclature batch. It loads that batch's
 * documents and removes the editing and acceptance buttons that the base toolbar adds.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Vogbit_Main_AccountingDocumentsForm_AccountingDocuments")]
	public class NomenclatureBatchAccDocsGridForm : BaseAccDocGridForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NomenclatureBatchAccDocsGridForm(IExtensibleApplication app)
			: base(app)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override BizObjectList GetDataSource()
		{
			// Without a NomenclatureBatchID, the base data source is used instead. The parameter
			// is read as a long integer ID.
			if (!base.FormParams.NotAssigned("NomenclatureBatchID"))
			{
				return base.DataApplication.Inventory.NomenclatureBatchAccDocs(base.FormParams["NomenclatureBatchID"].AsLongInt);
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
