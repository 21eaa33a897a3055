/*
 * Grid of the accounting documents that depend on an owner document, with Move Up and Move Down
 * toolbar commands that change their order. InitializeToolBar adds the two commands and removes
 * Add and FromCurrent. Each update handler enables its command only for a single selected row that
 * supports ordering and can move that way. Each execute handler moves the row and then reloads the
 * grid. Rows open in AccountingDocumentForm.
 */
using System;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_DependentAccountingDocuments_DependentAccountingDocuments")]
	public class DependentAccountingDocumentsGridForm : BaseAccDocGridForm
{
	public DependentAccountingDocumentsGridForm(IExtensibleApplication app) : base(app)
	{
	}

	protected override void InitializeColumns(BizObjectList module)
	{
		base.InitializeColumns(module);
        EditFormType = typeof(AccountingDocumentForm);
	}
		
	protected override BizObjectList GetDataSource()
	{
		// With an OwnerIDParam, the rows are that owner's dependent documents. Without one, the
		// base class source is used.
		if (!FormParams.NotAssigned(Const.OwnerIDParam))
			return DataApplication.Inventory.DependentAccountingDocuments(FormParams[Const.OwnerIDParam].AsLongInt); 
		return base.GetDataSource();
	}
		
	protected override void InitializeToolBar()
	{
		base.InitializeToolBar();
		IBarManager barManager = this;
		IBarCategory dataCategory = barManager.BarCategories[CategoryConst.Data];
		IBarCommand barCommand;
		barCommand = barManager.BarCommands.AddButtonCommand(Const.MoveUpBtnID, dataCategory, Const_Default.CS37, false);
		barCommand.SetToolTip(barCommand.Caption, false);
		barCommand.IconGlyph = (System.Drawing.Image)CommonResources.Resources[Const_UI.CA0064];
		barCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(btnMoveUp_ItemClick);
		barCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(btnMoveUp_ItemUpdate);
		barManager.MainToolBar.AddCommand(barCommand.ItemId, Const_Default.CS41, true);
		barCommand = barManager.BarCommands.AddButtonCommand(Const.MoveDownBtnID, dataCategory, Const_Default.CS38, false);
		barCommand.SetToolTip(barCommand.Caption, false);
		barCommand.IconGlyph = (System.Drawing.Image)CommonResources.Resources[Const_UI.CA0065];
		barCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(btnMoveDown_ItemClick);
		barCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(btnMoveDown_ItemUpdate);
		barManager.MainToolBar.AddCommand(barCommand.ItemId, Const_Default.CS41, false);
		BarCommands.RemoveCommand(Const.BtnAddBtnID);
		BarCommands.RemoveCommand(Const.FromCurrentBtnID);
	}

	/// <summary>
	/// Relies on the update handler, which enables this command only when CurrentItem is
	/// ISupportOrdering. The as-cast result is not checked here.
	/// </summary>
	private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
	{		
	    (CurrentItem as ISupportOrdering).Move(MoveDirection.Up);
		// The same DataSource is reloaded after Move so that the grid shows the new order.
		RefreshData(DataSource);
	}

	private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
	{
		// The command is hidden when there is no data source. It is enabled only when exactly one
		// row is selected, that row is the current one, it implements ISupportOrdering and
		// AllowMove permits moving up.
		e.Action.Visible = DataSource != null;
		e.Action.Enabled = (SelectedItemsCount == 1) && CurrentItemSelected && (CurrentItem as ISupportOrdering) != null && (CurrentItem as ISupportOrdering).AllowMove(MoveDirection.Up);
	}

	private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
	{		
	    (CurrentItem as ISupportOrdering).Move(MoveDirection.Down);
		RefreshData(DataSource);
	}

	private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
	{
		e.Action.Visible = DataSource != null;
		e.Action.Enabled = (SelectedItemsCount == 1) && CurrentItemSelected && (CurrentItem as ISupportOrdering) != null && (CurrentItem as ISupportOrdering).AllowMove(MoveDirection.Down);
	}

	/// <summary>
	/// Replaces the base rule: Delete is enabled exactly when CanDelete is true, without looking at
	/// the selection.
	/// </summary>
	protected override void DeleteCommand_Update(object sender, ActionUpdateEventArgs e)
	{
		e.Action.Enabled = CanDelete;
	}
}
}
