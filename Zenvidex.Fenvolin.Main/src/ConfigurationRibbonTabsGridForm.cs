/*
 * Lists the ribbon tabs assigned to one configuration in a set order. Users add tabs chosen in a
 * selection dialog, with a warning for duplicates, and move rows up or down. The data source
 * depends on the ConfigurationID form parameter. When that parameter is missing, inserting is
 * disabled and CreateNewItem does nothing. Each pick is saved on its own. The move commands act on
 * CurrentItem and select it again afterwards.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.Drawing;
using System.Windows.Forms;
using MessageBox = Zenvidex.Fenvolin.Forms.MessageBox;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_MainPagesGridForm_MainFormRibbonTabs")]
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class ConfigurationRibbonTabsGridForm : DataViewForm
	{
		public ConfigurationRibbonTabsGridForm(IExtensibleApplication app) : base(app)
		{
		}
	
		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns(module);
			
			RibbonTabConfigurations configurations = (RibbonTabConfigurations)DataSource;
				
			DataControl.Columns.Add(configurations.SortOrder);
			DataControl.Columns.Add(configurations.Name);
			DataControl.Columns.Add(configurations.UID);
		}
		
		protected override BizObjectList GetDataSource()
		{
			// Without ConfigurationID the grid has no data source, which also turns off CanInsert.
			if (FormParams.NotAssigned("ConfigurationID"))
				return null;
			return DataApplication.Configuration.MainTabConfigurations(FormParams["ConfigurationID"].AsLongInt);
		}

		protected override bool CanInsert
		{
			get
			{
				if (ReadOnly)
					return false;
				// Inserting needs an editable form, a data source, and that data source's own
				// consent.
				return DataSource != null && DataSource.CanInsert;
			}
		}
		
		protected override void CreateNewItem()
		{
			if (DataSource == null) 
				return;
			
			// Unlike the tab-group grid, the tab picker is opened with no parameters, so no filter
			// value is passed to it.
			IPlugInForm masterForm = ((IExtensibleForms)ExtensibleApplication).GetForm(typeof(RibbonTabsForm).ToString(), true);
			masterForm.OpenForm(null);
			if (masterForm.ShowDialog() == PlugInFormShowResult.Cancel)
				return;

			BizObject[] selectedObjects = ((IPlugInDataForm)((IPlugInMultiForm)masterForm).MasterForm).SelectedItems;
			if (selectedObjects.Length == 0) 
				return;

			// One configuration row per selected tab; a failed save undoes only that row, and tabs
			// saved earlier stay saved.
			for (int i = 0; i < selectedObjects.Length; i++)
			{
				RibbonTabConfiguration configuration = (RibbonTabConfiguration)DataSource.AddNew();
				RibbonTab mainTab = (RibbonTab)selectedObjects[i];
				try
				{
					configuration.RibbonTabID.AsLongInt = mainTab.ID.AsLongInt;
					configuration.Save();
					CurrentItem = configuration;
					NotifyScroll(CurrentItem);
				}
				catch (DuplicateKeyException exception)
				{
					// Removes the pending new row so the duplicate does not stay in the grid.
					if (configuration != null)
						configuration.Cancel();
					// The key name is compared case-insensitively; any other duplicate key is
					// rethrown and stops adding the remaining tabs.
					if (string.Compare(exception.KeyName, "PK_RibbonTabConfigurations", true) == 0)
					{
						MessageBoxButtons buttons;
						string message = string.Format((Translate)"Fenvolin_Main_MainPagesGridForm_ErrorTabExists", mainTab.Name.AsString);
						// More tabs are still queued, so the user chooses: Yes skips this one and
						// continues, No stops. For the last tab there is only OK.
						if (i < selectedObjects.Length - 1)
						{
							buttons = MessageBoxButtons.YesNo;
							message += (Translate)"Fenvolin_Main_MainPagesGridForm_RetryNextItemLabel";
						}
						else
						{
							buttons = MessageBoxButtons.OK;
						}
						if (MessageBox.Show(message, buttons, MessageBoxIcon.Error) == DialogResult.No)
							break;
					}
					else
						throw;
				}
			}
		}
		
		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();

			// Same command IDs, captions and icons as the tab-group grid. ActionUpdate enables
			// each command only when CurrentItem supports ordering and AllowMove permits that
			// direction.
			IBarManager barManager = this;
			IBarCategory parentCategory = barManager.BarCategories[CategoryConst.Data];
			IBarCommand commandMoveUp = barManager.BarCommands.AddButtonCommand("{4AD1F4EF-2F71-405b-A7A3-80F40126FC5C}", parentCategory, "Fenvolin_Main_MoveUpCommand", false);
			commandMoveUp.SetToolTip(commandMoveUp.Caption, false);
			commandMoveUp.IconGlyph = (Image)CommonResources.Resources["FenvolinMainBarCommandItemMoveUp"];
			commandMoveUp.ActionExecute += new EventHandler<ActionExecuteEventArgs>(btnMoveUp_ItemClick);
			commandMoveUp.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(btnMoveUp_ItemUpdate);
			barManager.MainToolBar.AddCommand(commandMoveUp.ItemId, CategoryConst.Data, true);

			IBarCommand commandMoveDown = barManager.BarCommands.AddButtonCommand("{D1BA2629-BCB9-4b44-84E3-D7188BDB6F7A}", parentCategory, "Fenvolin_Main_MoveDownCommand", false);
			commandMoveDown.SetToolTip(commandMoveDown.Caption, false);
			commandMoveDown.IconGlyph = (Image)CommonResources.Resources["FenvolinMainBarCommandItemMoveDown"];
			commandMoveDown.ActionExecute += new EventHandler<ActionExecuteEventArgs>(btnMoveDown_ItemClick);
			commandMoveDown.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(btnMoveDown_ItemUpdate);
			barManager.MainToolBar.AddCommand(commandMoveDown.ItemId, CategoryConst.Data, false);
		}
	
		protected override void DeletedInternal()
		{
			RefreshClick();
		}
		
		/// <summary>
		/// Saves the primary key before Move, then finds the row again in DataSource by that key
		/// and makes it current; if nothing is found, the current item is left as it is.
		/// </summary>
		private void MoveItem(BizObject collection, MoveDirection direction)
		{
			if (collection == null) 
				return;

			string[] searchFields = new string[] { collection[PropertyRole.ID].Name };
			object[] searchValues = new object[] { collection[PropertyRole.ID].AsLongInt };
			
			((ISupportOrdering)collection).Move(direction);

			BizObject[] objects = DataSource.QuickSearch(searchFields, searchValues);
			if (objects.Length > 0)
				CurrentItem = objects[0];
		}

		private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			MoveItem(CurrentItem, Data.MoveDirection.Up);
		}

		private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			ISupportOrdering ordering = CurrentItem as ISupportOrdering;
			e.Action.Enabled = ordering != null && ordering.AllowMove(Data.MoveDirection.Up);
		}

		private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			MoveItem(CurrentItem, Data.MoveDirection.Down);
		}

		private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			ISupportOrdering ordering = CurrentItem as ISupportOrdering;
			e.Action.Enabled = ordering != null && ordering.AllowMove(Data.MoveDirection.Down);
		}
	}
}
