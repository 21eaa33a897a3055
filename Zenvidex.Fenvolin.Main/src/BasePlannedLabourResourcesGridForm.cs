/*
 * Lists the planned labour entries of one object and adds new ones by picking completed labour
 * entries. GetDataSource loads the list for the ObjectID parameter. NewItemClick opens the
 * completed-entries grid as a dialog, creates one planned entry per pick and saves each one. If a
 * save hits the duplicate constraint, that entry is dropped and the user is asked whether to
 * continue. The move commands inherited from the base grid are removed.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.Windows.Forms;
using MessageBox = Zenvidex.Fenvolin.Forms.MessageBox;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_BasePlannedLabourResourceForm_BasePlannedLabourResources")]
	public class BasePlannedLabourResourcesGridForm : BaseLabourResourcesGridForm
	{
		public BasePlannedLabourResourcesGridForm(IExtensibleApplication app) : base(app) { }

		protected override BizObjectList GetDataSource()
		{
			if (FormParams.NotAssigned("ObjectID"))
			{
				// With no owner to load for, no data source is returned.
				return null;
			}
			return DataApplication.Workflow.BasePlannedLabourResources(FormParams["ObjectID"].AsLongInt);
		}

		protected override void NewItemClick()
		{
			if (FormParams.NotAssigned("FinishedLabourResourceID"))
			{
				// The picker needs this parameter, so New does nothing without it.
				return;
			}
			BasePlannedLabourResources ownItems = (BasePlannedLabourResources)DataSource;
			IPlugInForm plugInForm = ExtensibleForms.GetNewForm(typeof(FinishedLabourResourcesGridForm).ToString());
			IPlugInFormParams formParams = new PlugInFormParams();
			formParams["FinishedLabourResourceID"].AsLongInt = FormParams["FinishedLabourResourceID"].AsLongInt;
			plugInForm.OpenForm(formParams);
			if (plugInForm.ShowDialog() != PlugInFormShowResult.Ok)
			{
				return;
			}
			// Assumes the picker implements IPlugInDataForm; an OK with nothing picked adds
			// nothing.
			BizObject[] selectedItems = ((IPlugInDataForm)plugInForm).SelectedItems;
			if (selectedItems.Length == 0)
			{
				return;
			}
			for (int i = 0; i < selectedItems.Length; i++)
			{
				BasePlannedLabourResource item = ownItems.AddNew();
				// Each new planned entry points at the Oid of the picked completed entry.
				item.PlannedLabourResourceID.AsLongInt = selectedItems[i][PropertyRole.ID].AsLongInt;
				try
				{
					item.Save();
				}
				catch (DuplicateKeyException exc)
				{
					// Cancel discards the unsaved item so it does not stay in the list.
					item.Cancel();
					// Only this constraint, compared case-insensitively, counts as a duplicate
					// pick; any other key error is rethrown.
					if (string.Compare(exc.KeyName, "F_PLN_RESOURCE_ID_UNIQUE", true) == 0)
					{
						string messageText = string.Format((string)(Translate)"????'%s'????,?ж?????????ü?????????。", selectedItems[i]["DISPLAY_TEXT"].AsString);
						MessageBoxButtons boxButton;
						// For example, with three picks, a duplicate at index 0 or 1 offers Yes/No
						// and No ends the loop, while at index 2 only OK is shown because nothing
						// follows.
						if (i < selectedItems.Length - 1)
						{
							boxButton = MessageBoxButtons.YesNo;
							messageText += (string)(Translate)"????????????";
						}
						else
						{
							boxButton = MessageBoxButtons.OK;
						}
						if (MessageBox.Show(messageText, boxButton, MessageBoxIcon.Error) == DialogResult.No)
						{
							break;
						}
						continue;
					}
					throw;
				}
			}
		}

		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			// The base class adds these commands first, so they must be removed after the base
			// call.
			BarCommands.RemoveCommand("btnMoveUp");
			BarCommands.RemoveCommand("btnMoveDown");
		}
	}
}
