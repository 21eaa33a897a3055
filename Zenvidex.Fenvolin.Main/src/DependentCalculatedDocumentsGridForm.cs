/*
 * Lists the documents calculated from one template, chosen by the TemplateID form parameter, and
 * lets the user reorder them one row at a time. GetDataSource supplies the list. InitializeToolBar
 * adds up and down commands to the Data category and drops the two delete commands. The update
 * handlers decide, on each toolbar refresh, whether a move is possible. After every move the grid
 * reloads from the same data source so that the new order shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Customization;

namespace Zenvidex.Fenvolin.Main
{
  [Caption("Vogbit_Main_DependentCalculatedDocumentsForm_DependenTCalculatedDocuments")]
  public class DependentCalculatedDocumentsGridForm : BaseCalcDocGridForm
  {

    public DependentCalculatedDocumentsGridForm(IExtensibleApplication app):
      base(app)
    {
    }

    protected override void InitializeColumns(BizObjectList module)
    {
      base.InitializeColumns(module);
      this.EditFormType = typeof(DependentCalculatedDocumentsForm);
    }

    protected override BizObjectList GetDataSource()
    {
      // Without a TemplateID there is nothing to list, so null is returned; both move buttons then
      // hide, because their update handlers test DataSource for null.
      if(!this.FormParams.NotAssigned("TemplateID"))
      {
          return (DataApplication.Inventory.DependentCalculatedDocuments(FormParams["TemplateID"].AsLongInt));
      }
      return null;
    }

    protected override void InitializeToolBar()
    {
      base.InitializeToolBar();
	      
      var barManager = (IBarManager) this;
      var data = barManager.BarCategories[CategoryConst.Data];
	    
      var moveUp = barManager.BarCommands.AddButtonCommand("MoveUp", data, "Vogbit_Main_DependentCalculatedDocumentsGridForm_MoveTop", false);
      moveUp.SetToolTip(moveUp.Caption, false);
      moveUp.IconGlyph = (Image) CommonResources.Resources["MoveUp"];
      moveUp.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.btnMoveUp_ItemClick);
      moveUp.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.btnMoveUp_ItemUpdate);
      barManager.MainToolBar.AddCommand(moveUp.ItemId, "Actions", true);

      var moveDown = barManager.BarCommands.AddButtonCommand("MoveDown", data, "Vogbit_Main_DependentCalculatedDocumentsGridForm_MoveBottom", false);
      moveDown.SetToolTip(moveDown.Caption, false);
      moveDown.IconGlyph = (Image) CommonResources.Resources["MoveDown"];
      moveDown.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.btnMoveDown_ItemClick);
      moveDown.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.btnMoveDown_ItemUpdate);
      barManager.MainToolBar.AddCommand(moveDown.ItemId, "Actions", false);
      
      // With Delete and DirectDelete removed, rows in this grid can only be reordered from its
      // toolbar, not deleted.
      BarCommands.RemoveCommand(ButtonConst.Delete);
      BarCommands.RemoveCommand("DirectDelete");

    }

    private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
    {
	    ((ISupportOrdering) CurrentItem).Move(MoveDirection.Up);
		// Move only changes the item, so the grid is reloaded from the current list to show the
		// new order. The direct cast relies on the update handler, which enables the button only
		// for an item that implements ISupportOrdering.
		RefreshData(this.DataSource);
    }
	  
    private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
    {
      e.Action.Visible = DataSource != null;
	    // Enabled needs exactly one selected row that is also the current row, and an item that
	    // implements ISupportOrdering and reports it can move up. The as-cast with ?. and == true
	    // turns a non-orderable item into false instead of an exception.
	    e.Action.Enabled = SelectedItemsCount == 1 && CurrentItemSelected && (CurrentItem as ISupportOrdering)?.AllowMove(MoveDirection.Up) == true;
    }
	  
    private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
    {
	    ((ISupportOrdering) CurrentItem).Move(MoveDirection.Down);
		RefreshData(this.DataSource);
    }
	  
    private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
    {
      e.Action.Visible = DataSource != null;
	    // Same checks as the up button, but asking AllowMove for the Down direction.
	    e.Action.Enabled = SelectedItemsCount == 1 && CurrentItemSelected && (CurrentItem as ISupportOrdering)?.AllowMove(MoveDirection.Down) == true;
    }

    protected override void DeleteCommand_Update(object sender, ActionUpdateEventArgs e)
    {
      // Enabled follows CanDelete alone, with no check on the selection count or the current row.
      e.Action.Enabled = this.CanDelete;
    }
  }
}
