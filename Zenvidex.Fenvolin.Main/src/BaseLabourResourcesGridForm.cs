/*
 * Shows the labour entries of a work item in a plain grid and adds two toolbar commands that move
 * the current entry up or down. InitializeColumns sets the edit form and adds the sort order, link
 * type, employee, hours, dates and comment columns. The module passed in must implement
 * IBaseLabourResources, or the cast throws. For each command, the update handler works out
 * visibility and the enabled state, and the click handler moves the current item and reloads the
 * data source.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class BaseLabourResourcesGridForm : DataViewForm
	{
		public BaseLabourResourcesGridForm(IExtensibleApplication app) : base(app) { }

		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns(module);
			EditFormType = typeof(LabourResourceEditForm);
			IBaseLabourResources data = (IBaseLabourResources)module;
			// Casting null to IGridBand picks the overload that takes a band, and a null band
			// places the column outside any band.
			AddColumn(data.SortOrder, "????", (IGridBand)null);
			AddColumn(data.LinkTypeNotation);
			AddColumn(data.EmployeeName);
			AddColumn(data.StandardHours);
			AddColumn(data.StartDate);
			AddColumn(data.FinishDate);
			AddColumn(data.Comment);
		}

		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			IBarCategory category = BarCategories[CategoryConst.Data];
			IBarCommand command;

			command = BarCommands.AddButtonCommand("btnMoveUp", category, "上移", false);
			command.SetToolTip(command.Caption, false);
			command.IconGlyph = (System.Drawing.Image)CommonResources.Resources["MoveUp"];
			command.ActionExecute += btnMoveUp_ItemClick;
			command.ActionUpdate += btnMoveUp_ItemUpdate;
			MainToolBar.AddCommand(command.ItemId, ItemId.DataTools, true);

			command = BarCommands.AddButtonCommand("btnMoveDown", category, "下移", false);
			command.SetToolTip(command.Caption, false);
			command.IconGlyph = (System.Drawing.Image)CommonResources.Resources["MoveDown"];
			command.ActionExecute += btnMoveDown_ItemClick;
			command.ActionUpdate += btnMoveDown_ItemUpdate;
			MainToolBar.AddCommand(command.ItemId, ItemId.DataTools, false);
		}

		private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			((ISupportOrdering)CurrentItem).Move(MoveDirection.Up);
			// Reloading after the move makes the grid show the new order.
			RefreshData(DataSource);
		}

		private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Visible = DataSource != null;
			// Enabled only with exactly one selected item that is also current, supports ordering
			// and can move upward, so it is off at the top of the list.
			e.Action.Enabled = (SelectedItemsCount == 1 && CurrentItemSelected && CurrentItem is ISupportOrdering ordering && ordering.AllowMove(MoveDirection.Up));
		}

		private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			((ISupportOrdering)CurrentItem).Move(MoveDirection.Down);
			RefreshData(DataSource);
		}

		private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Visible = DataSource != null;
			// Same rule downward, so the command is off for the last entry.
			e.Action.Enabled = (SelectedItemsCount == 1 && CurrentItemSelected && CurrentItem is ISupportOrdering ordering && ordering.AllowMove(MoveDirection.Down));
		}
	}
}
