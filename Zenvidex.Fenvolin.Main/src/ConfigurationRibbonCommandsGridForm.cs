/*
 * Lists the ribbon command configurations of one custom object, taken from the CustomObjectID form
 * parameter, in a grid, and adds move-up and move-down toolbar buttons to reorder them.
 * GetDataSource supplies the list, or null when the parameter is missing. InitializeColumns then
 * treats that list as RibbonCommandConfigurations to build the grid columns and picks
 * RibbonCommandDetailForm for editing. Each button's update handler enables it only when the
 * current row supports ordering in that direction, and its execute handler passes the row to
 * MoveItem, which moves it and reselects it by primary key.
 */
using System;
using System.Drawing;
using System.Resources;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// GridForm of RibbonCommand
	/// </summary>
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	[Caption("Fenvolin_Main_MainCommandsForm_MainFormRibbonCommands")]
	public class ConfigurationRibbonCommandsGridForm : DataViewForm
	{
		/// <summary>
		/// Construction method
		/// </summary>
		/// <param name="app">Application encapsulation object</param>
		public ConfigurationRibbonCommandsGridForm(IExtensibleApplication app)
			: base(app)
		{
		}

		/// <summary>
		/// Initialize column information
		/// </summary>
		/// <param name="module">Data module</param>
		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns(module);
			// Rows opened for editing from this grid are shown in RibbonCommandDetailForm.
			EditFormType = typeof(ConfigurationRibbonCommandEditForm);
			// The explicit cast requires GetDataSource to have produced a
			// RibbonCommandConfigurations list; another list type throws InvalidCastException
			// here.
			RibbonCommandConfigurations dataSource = (RibbonCommandConfigurations)DataSource;
			DataControl.Columns.Add(dataSource.SortOrder);
			DataControl.Columns.Add(dataSource.FormClassName);
			DataControl.Columns.Add(dataSource.QueryNotation);
			DataControl.Columns.Add(dataSource.CustomObjectTypeName);
			DataControl.Columns.Add(dataSource.UID);
			DataControl.Columns.Add(dataSource.ShowAsDialog);
			DataControl.Columns.Add(dataSource.LargeIcon);
			DataControl.Columns.Add(dataSource.BeginGroup);
		}

		/// <summary>
		/// Whether to allow adding a new records in the data form
		/// </summary>
		protected override bool CanInsert
		{
			get
			{
				// A read-only form blocks insertion whatever the data source allows.
				if (ReadOnly)
				{
					return false;
				}
				// Otherwise inserting needs a data source that exists and allows inserts, so a
				// form opened without CustomObjectID never offers insert.
				return DataSource != null && DataSource.CanInsert;
			}
		}

		/// <summary>
		/// Get data module
		/// </summary>
		protected override BizObjectList GetDataSource()
		{
			// Without a CustomObjectID parameter there is no object to list commands for, so the
			// form gets no data source.
			if (FormParams.NotAssigned("CustomObjectID"))
			{
				return null;
			}
			// The parameter is read as a long integer and used to fetch that object's command
			// configurations.
			return DataApplication.Configuration.MainCommandConfigurations(FormParams["CustomObjectID"].AsLongInt);
		}

		/// <summary>
		/// Initialialize the Toolbar
		/// </summary>
		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			IBarManager barManager = this;
			// Both move buttons are registered under the Data category.
			IBarCategory item = barManager.BarCategories[CategoryConst.Data];
			IBarCommand barCommand = barManager.BarCommands.AddButtonCommand("BarMoveUp", item, "Fenvolin_CommandMoveUp", false);
			barCommand.SetToolTip(barCommand.Caption, false);
			barCommand.IconGlyph = (Image)CommonResources.Resources["btnMoveUp"];
			barCommand.ActionExecute += btnMoveUp_ItemClick;
			barCommand.ActionUpdate += btnMoveUp_ItemUpdate;
			// Both buttons share the "BarMoveMenu" key on the main toolbar; the second call passes
			// addSeparator false so no separator is placed between them.
			barManager.MainToolBar.AddCommand(barCommand.ItemId, "BarMoveMenu", true);
			barCommand = barManager.BarCommands.AddButtonCommand("BarMoveDown", item, "Fenvolin_CommandMoveDown", false);
			barCommand.SetToolTip(barCommand.Caption, false);
			barCommand.IconGlyph = (Image)CommonResources.Resources["btnMoveDown"];
			barCommand.ActionExecute += btnMoveDown_ItemClick;
			barCommand.ActionUpdate += btnMoveDown_ItemUpdate;
			barManager.MainToolBar.AddCommand(barCommand.ItemId, "BarMoveMenu", false);
		}

		/// <summary>
		/// Move rows
		/// </summary>
		private void MoveItem(RibbonCommandConfiguration item, MoveDirection direction)
		{
			// A null item means there is no current row or the cast found nothing, so there is
			// nothing to move.
			if (item == null)
			{
				return;
			}
			// The key name and value are captured before the move so the same row can be found
			// again afterwards instead of relying on its former grid position.
			string[] proplist = new string[1] { item[PropertyRole.ID].Name };
			object[] valueList = new object[1] { item[PropertyRole.ID].AsLongInt };
			item.Move(direction);
			// Searches for at most one row with that key; if none is found, the current row is
			// left unchanged.
			BizObject[] matches = DataSource.QuickSearch(proplist, valueList, 1);
			if (matches.Length != 0)
			{
				CurrentItem = matches[0];
			}
		}

		/// <summary>
		/// Event handler of the ActionExecute event for btnMoveUp
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event argument</param>
		private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			// A null current row casts to null, which MoveItem ignores.
			MoveItem((RibbonCommandConfiguration)CurrentItem, MoveDirection.Up);
		}

		/// <summary>
		/// Event handler of the ActionUpdate event for btnMoveUp
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event argument</param>
		private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Using as rather than a cast keeps the button disabled, instead of failing, when
			// there is no current row or the row does not support ordering.
			ISupportOrdering supportOrdering = CurrentItem as ISupportOrdering;
			e.Action.Enabled = supportOrdering != null && supportOrdering.AllowMove(MoveDirection.Up);
		}

		/// <summary>
		/// Event handler of the ActionExecute event for btnMoveDown
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event argument</param>
		private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			MoveItem((RibbonCommandConfiguration)CurrentItem, MoveDirection.Down);
		}

		/// <summary>
		/// Event handler of the ActionUpdate event for btnMoveDown
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event argument</param>
		private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			ISupportOrdering supportOrdering = CurrentItem as ISupportOrdering;
			e.Action.Enabled = supportOrdering != null && supportOrdering.AllowMove(MoveDirection.Down);
		}
	}
}
