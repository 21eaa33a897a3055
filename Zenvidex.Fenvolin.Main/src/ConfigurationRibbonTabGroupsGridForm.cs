/*
 * Shows the tab groups assigned to one configured ribbon tab as an ordered list. Users add groups
 * chosen in a selection dialog and move rows up or down. GetDataSource runs first: it loads the
 * list and also fills _mainTabId, which CreateNewItem later passes to the picker. Each chosen
 * group is saved as its own row, and a duplicate-key failure is reported for that item only. The
 * move commands act on CurrentItem and then select it again by its key.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using System.Drawing;
using System.Windows.Forms;
using MessageBox = Zenvidex.Fenvolin.Forms.MessageBox;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_MainTabGroupsForm_MainTabGroups")]
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class ConfigurationRibbonTabGroupsGridForm : DataViewForm
	{
		public ConfigurationRibbonTabGroupsGridForm(IExtensibleApplication app) : base(app)
		{
			_mainTabId = -1;
		}
	
		/// <summary>
		/// Ribbon tab behind the configured tab, found in GetDataSource and passed to the group
		/// picker as MainTabID; -1 until then or when no row matches.
		/// </summary>
		private long _mainTabId;
		
		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns(module);
			
			Data.RibbonTabGroupConfigurations configurations = (Data.RibbonTabGroupConfigurations)DataSource;
			
			DataControl.Columns.Add(configurations.SortOrder);
			DataControl.Columns.Add(configurations.Name);
			DataControl.Columns.Add(configurations.UID);
		}

		/// <summary>
		/// Without the ConfigurationMainTabId parameter the data source is null, so the add command
		/// stays disabled.
		/// </summary>
		protected override bool CanInsert
		{
			get
			{
				if (ReadOnly) return false;
				if (DataSource == null) return false;
				if (!DataSource.CanInsert) return false;

				return true;
			}
		}
		
		protected override BizObjectList GetDataSource()
		{
			// With no master row selected there is no configured tab to list, so the grid gets no
			// data source.
			if (FormParams.NotAssigned("ConfigurationMainTabId"))
				return null;
			
			long id = FormParams["ConfigurationMainTabId"].AsLongInt;
			_mainTabId = GetMainTabId(id);
			return DataApplication.Configuration.MainTabGroupConfigurations(id);
		}
		
		/// <summary>
		/// Reads the configured tab row with the given ID and returns the MainTabID value of the
		/// first row, or -1 when nothing matches.
		/// </summary>
		private long GetMainTabId(long configurationMainTabId)
		{
			SelectQuery query = SqlQuery.CreateSelectQuery();
			QB.Schema.Views.RibbonTabConfigurations T1 = query.From.AddView<QB.Schema.Views.RibbonTabConfigurations>();
			query.Columns.Add(T1.RibbonTabID);
			query.Where.EqualTo(T1.ID, configurationMainTabId);
			
			BizObjectList configurations = DataApplication.ExecuteQuery(query);
			if (configurations.Count > 0)
				return configurations[0]["MainTabID"].AsLongInt;
			return -1;
		}
	
		protected override void CreateNewItem()
		{
			if (DataSource == null) return;
			
			// Modal picker; a Cancel result ends the method before any row is created.
			IPlugInForm masterForm = ((IExtensibleForms)ExtensibleApplication).GetForm(typeof(RibbonTabGroupsForm).ToString(), true);
			PlugInFormParams masterFormParams = new PlugInFormParams();
			masterFormParams["RibbonTabId"].AsLongInt = _mainTabId;
			masterForm.OpenForm(masterFormParams);
			if (masterForm.ShowDialog() == PlugInFormShowResult.Cancel)
				return;

			BizObject[] selectedObjects = ((IPlugInDataForm)((IPlugInMultiForm)masterForm).MasterForm).SelectedItems;
			if (selectedObjects.Length == 0)
				return;

			// Each group is added and saved separately, so a duplicate drops only that row and
			// groups saved before it stay saved.
			for (int i = 0; i < selectedObjects.Length; i++)
			{
				RibbonTabGroupConfiguration configuration = (RibbonTabGroupConfiguration)DataSource.AddNew();
				RibbonTabGroup mainGroup = (RibbonTabGroup)selectedObjects[i];
				try
				{
					configuration.RibbonTabGroupID.AsLongInt = mainGroup.ID.AsLongInt;
					configuration.Save();
					CurrentItem = configuration;
					NotifyScroll(CurrentItem);
				}
				catch (DuplicateKeyException exception)
				{
					// Cancels the unsaved new row so it does not remain in the list.
					if (configuration != null)
						configuration.Cancel();
					// Only a primary-key violation counts as an already assigned group; any other
					// duplicate key is rethrown, which ends the loop and leaves the remaining
					// picks unadded.
					if (string.Compare(exception.KeyName, "PK_RibbonTabGroupConfigurations", StringComparison.OrdinalIgnoreCase) == 0)
					{
						MessageBoxButtons buttons;
						string message = string.Format((Translate)"Fenvolin_Main_MainTabGroupsForm_ErrorTabGroupExists", mainGroup.Name.AsString);
						// Example: with three picks where the second is a duplicate, a Yes/No
						// message appears; Yes goes on to the third and No stops the loop. On the
						// last pick nothing is left, so only OK is offered.
						if (i < selectedObjects.Length - 1)
						{
							buttons = MessageBoxButtons.YesNo;
							message += (Translate)"Fenvolin_Main_MainTabGroupsForm_RetryNextItemLabel";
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

			IBarManager barManager = this;
			IBarCategory parentCategory = barManager.BarCategories[CategoryConst.Data];
			IBarCommand commandMoveUp = barManager.BarCommands.AddButtonCommand("{4AD1F4EF-2F71-405b-A7A3-80F40126FC5C}", parentCategory, "Fenvolin_Main_MoveUpCommand", false);
			commandMoveUp.SetToolTip(commandMoveUp.Caption, false);
			commandMoveUp.IconGlyph = (Image)CommonResources.Resources["FenvolinMainBarCommandItemMoveUp"];
			commandMoveUp.ActionExecute += new EventHandler<Base.ActionExecuteEventArgs>(btnMoveUp_ItemClick);
			commandMoveUp.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(btnMoveUp_ItemUpdate);
			barManager.MainToolBar.AddCommand(commandMoveUp.ItemId, CategoryConst.Data, true);

			IBarCommand commandMoveDown = barManager.BarCommands.AddButtonCommand("{D1BA2629-BCB9-4b44-84E3-D7188BDB6F7A}", parentCategory, "Fenvolin_Main_MoveDownCommand", false);
			commandMoveDown.SetToolTip(commandMoveDown.Caption, false);
			commandMoveDown.IconGlyph = (Image)CommonResources.Resources["FenvolinMainBarCommandItemMoveDown"];
			commandMoveDown.ActionExecute += new EventHandler<Base.ActionExecuteEventArgs>(btnMoveDown_ItemClick);
			commandMoveDown.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(btnMoveDown_ItemUpdate);
			barManager.MainToolBar.AddCommand(commandMoveDown.ItemId, CategoryConst.Data, false);
		}

		protected override void DeletedInternal()
		{
			RefreshClick();
		}
		
		/// <summary>
		/// The primary key is taken before Move, because moving changes the item's place in the
		/// list. Afterwards the row is looked up in DataSource by that key and made current; if
		/// nothing matches, the selection is left unchanged.
		/// </summary>
		private void MoveItem(BizObject bizObject, MoveDirection direction)
		{
			if (bizObject == null) 
				return;

			string[] searchFields = new string[] { bizObject[PropertyRole.ID].Name };
			object[] searchValues = new object[] { bizObject[PropertyRole.ID].AsLongInt };
			
			((ISupportOrdering)bizObject).Move(direction);

			BizObject[] objects = DataSource.QuickSearch(searchFields, searchValues);
			if (objects.Length > 0)
				CurrentItem = objects[0];
		}

		private void btnMoveUp_ItemClick(object sender, Base.ActionExecuteEventArgs e)
		{
			MoveItem(CurrentItem, Data.MoveDirection.Up);
		}

		private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			ISupportOrdering ordering = CurrentItem as ISupportOrdering;
			e.Action.Enabled = ordering != null && ordering.AllowMove(Data.MoveDirection.Up);
		}

		private void btnMoveDown_ItemClick(object sender, Base.ActionExecuteEventArgs e)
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
