/*
 * Shows the material entries of a work item in a banded grid and adds the same up and down
 * commands as the labour grid. InitializeColumns creates three bands only when the data control is
 * banded. Each column is then added with one of those bands, or with a null band when none were
 * created. The move commands also depend on the data source's @CHILD_ORDER parameter. They appear
 * only while it is zero or less, and when shown they are enabled under the same single-selection
 * and ordering rules.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[DataControlStyle(DataControlStyle.BandedGridView, AllowedDataControlStyle.BandedGridView)]
	public class BaseMaterialResourcesGridForm : DataViewForm
	{
		public BaseMaterialResourcesGridForm(IExtensibleApplication app) : base(app) { }

		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns(module);
			EditFormType = typeof(MaterialResourceEditForm);
			IBaseMaterialResources data = (IBaseMaterialResources)module;
			// The `as` cast yields null for a control that is not banded, so all three bands stay
			// null and the columns are added without bands.
			IBandedGridControl gridControl = DataControl as IBandedGridControl;
			IGridBand masterBand = null;
			IGridBand nomenclatureBand = null;
			IGridBand quantityBand = null;
			if (gridControl != null)
			{
				masterBand = gridControl.Bands.Add("MasterBand");
				masterBand.Caption = "??????";
				nomenclatureBand = gridControl.Bands.Add("NomenclatureBand");
				nomenclatureBand.Caption = (string)(Translate)"??????";
				quantityBand = gridControl.Bands.Add("QuantityBand");
				quantityBand.Caption = (string)(Translate)"??????";
			}
			// The sort order goes in the first band and the link type in the second; every later
			// column goes in the third.
			AddColumn(data.SortOrder, "????", masterBand);
			AddColumn(data.LinkTypeNotation, "????", nomenclatureBand);
			AddColumn(data.NomenclatureNotation, "????", quantityBand);
			AddColumn(data.NomenclatureName, "????", quantityBand);
			AddColumn(data.Quantity, "????", quantityBand);
			AddColumn(data.MeasureNotation, "????", quantityBand);
			AddColumn(data.SerialNumber, "????", quantityBand);
			AddColumn(data.NomenclatureBatchNumber, "????", quantityBand);
		}

		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			IBarCategory category = BarCategories[CategoryConst.Data];
			IBarCommand command;

			command = BarCommands.AddButtonCommand("btnMoveUp", category, "上移", false);
			command.SetToolTip(command.Caption, false);
			command.IconGlyph = (System.Drawing.Image)CommonResources.Resources["MoveUp"];
			command.ActionExecute += BtnMoveUpItemClick;
			command.ActionUpdate += BtnMoveUpItemUpdate;
			MainToolBar.AddCommand(command.ItemId, ItemId.DataTools, true);

			command = BarCommands.AddButtonCommand("btnMoveDown", category, "下移", false);
			command.SetToolTip(command.Caption, false);
			command.IconGlyph = (System.Drawing.Image)CommonResources.Resources["MoveDown"];
			command.ActionExecute += BtnMoveDownItemClick;
			command.ActionUpdate += BtnMoveDownItemUpdate;
			MainToolBar.AddCommand(command.ItemId, ItemId.DataTools, false);
		}

		private void BtnMoveUpItemClick(object sender, ActionExecuteEventArgs e)
		{
			((ISupportOrdering)CurrentItem).Move(MoveDirection.Up);
			// The list is reloaded after the move so the grid reflects the changed sort order.
			RefreshData(DataSource);
		}

		private void BtnMoveUpItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			// The null check short-circuits before Params is read; for example, a @CHILD_ORDER of
			// 1 hides the command and a value of 0 shows it.
			e.Action.Visible = DataSource != null && DataSource.Params["@CHILD_ORDER"].AsLongInt <= 0;
			// Enabled only for one selected current item that supports ordering and still allows
			// an upward move.
			e.Action.Enabled = (SelectedItemsCount == 1 && CurrentItemSelected && CurrentItem is ISupportOrdering ordering && ordering.AllowMove(MoveDirection.Up));
		}

		private void BtnMoveDownItemClick(object sender, ActionExecuteEventArgs e)
		{
			((ISupportOrdering)CurrentItem).Move(MoveDirection.Down);
			RefreshData(DataSource);
		}

		private void BtnMoveDownItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Uses the same visibility rule as the move-up command, so both commands appear or
			// hide together.
			e.Action.Visible = DataSource != null && DataSource.Params["@CHILD_ORDER"].AsLongInt <= 0;
			e.Action.Enabled = (SelectedItemsCount == 1 && CurrentItemSelected && CurrentItem is ISupportOrdering ordering && ordering.AllowMove(MoveDirection.Down));
		}
	}
}
