/*
 * Lists base accounting documents, narrowed to given positions when a WhichPositions parameter is
 * set. Rows open in InvTransferDocumentEditForm, and two inherited toolbar commands are removed.
 */
using System;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_BaseAccountingDocumentsGridForm_BaseAccountingDocuments")]
	public class BaseAccountingDocumentsGridForm : BaseAccDocGridForm
	{
		public BaseAccountingDocumentsGridForm(IExtensibleApplication app)
			: base(app)
		{
		}

		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns(module);
			EditFormType = typeof(AccountingDocumentEditForm);
		}

		protected override BizObjectList GetDataSource()
		{
			// A set WhichPositions value is read as a long integer and passed to the inventory
			// query; otherwise the inherited source is used.
			if (!this.FormParams.NotAssigned("WhichPositions"))
				return this.DataApplication.Inventory.BaseAccountingDocuments(this.FormParams["WhichPositions"].AsLongInt);
			else
				return base.GetDataSource();
		}

		/// <summary>
		/// Delete availability follows CanDelete alone, without the inherited rule.
		/// </summary>
		protected override void DeleteCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanDelete;
		}

		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();

			BarCommands.RemoveCommand("addRelatedDocument");
			BarCommands.RemoveCommand("accountingSpecification");
		}
		
	}	
}
