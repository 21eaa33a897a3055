/*
 * Tree-style grid listing the detail types assigned to one object type, loaded from the security
 * layer for the ObjectTypeID form parameter. Its New command opens a picker dialog and stores each
 * chosen detail type as a new assignment row.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_DetailTypes_DetailTypesCaption")]
	[DataControlStyle(DataControlStyle.TreeView, AllowedDataControlStyle.TreeView)]
	public class ObjectTypeDetailsGridForm : DataViewForm
	{
		public ObjectTypeDetailsGridForm(IExtensibleApplication app) : base(app)
		{
		}

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			this.AddColumn(bizObjectList.PropertyDefs[StringTable.Get(4998)]);
			this.AddColumn(bizObjectList.PropertyDefs[StringTable.Get(13596)]);
			this.AddColumn(bizObjectList.PropertyDefs[StringTable.Get(4912)]);
		}

		protected override BizObjectList GetDataSource()
		{
			if (base.FormParams.NotAssigned(StringTable.Get(14978)))
			{
				return null;
			}
			return base.DataApplication.Security.ObjectTypeDetails((long)base.FormParams[StringTable.Get(14978)].AsLongInt);
		}

		protected override void CreateNewCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			// The picker form type is resolved at run time, and nothing is added unless the dialog
			// closes with OK.
			IPlugInForm newForm = base.ExtensibleForms.GetNewForm(Type.GetTypeFromHandle(TypeTable.GetHandle(33554939)).ToString());
			newForm.OpenForm(null);
			if (newForm.ShowDialog() != PlugInFormShowResult.Ok)
			{
				return;
			}
			BizObject[] selectedItems = ((IPlugInDataForm)newForm).SelectedItems;
			try
			{
				base.ExtensibleApplication.SetWaitCursor(true);
				// Each selected item's key field becomes the DetailTypeID of a new row, saved one
				// at a time; if a save throws, rows saved before it stay stored.
				for (int i = 0; i < selectedItems.Length; i++)
				{
					ObjectTypeDetailsItem objectTypeDetailsItem = ((ObjectTypeDetails)base.DataSource).AddNew();
					objectTypeDetailsItem.DetailTypeID.AsLongInt = selectedItems[i][PropertyRole.ID].AsLongInt;
					objectTypeDetailsItem.Save();
				}
			}
			finally
			{
				base.ExtensibleApplication.SetWaitCursor(false);
				// Runs even after a failed save: the wait cursor is reset and CancelAll discards
				// the list's pending unsaved changes.
				base.DataSource.CancelAll();
			}
		}

		protected override void CreateNewCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			// Disabled when no data source is loaded, for example when the parameter was missing.
			e.Action.Enabled = (base.DataSource != null && base.DataSource.CanInsert);
		}
	}
}
