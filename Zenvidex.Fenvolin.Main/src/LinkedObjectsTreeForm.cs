/*
 * Shows, as a tree or grid, the objects linked to one record chosen through form parameters, and
 * expands every branch after data is assigned or refreshed. The child button raises a flag around
 * the shared new-item path, so that CreateNewItemInstance, through GetNewItemParent, can put the
 * new entry under the current item rather than beside it. A move records which nodes are expanded,
 * reorders the item, reselects it by id and reopens those nodes.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Forms.Controls;

namespace Zenvidex.Fenvolin.Main
{
	[DataControlStyle(DataControlStyle.TreeView, AllowedDataControlStyle.GridView | AllowedDataControlStyle.TreeView)]
	[Caption("Fenvolin_Main_LinkedObjectsForm_LinkedObjects")]
	public class LinkedObjectsTreeForm : DataViewForm
	{
		protected readonly Guid NewChildBtnID = new Guid("{00002029-0023-0000-0000-000000000018}");

		protected readonly Guid NewRootBtnID = new Guid("{00002029-0023-0000-0000-000000000019}");
		
		/// <summary>
		/// True only while barNewChildBtn_ItemClick runs base.NewItemClick; the finally block
		/// resets it even if the insert throws.
		/// </summary>
		private bool _newChild = false;
		
		public LinkedObjectsTreeForm()
			: base()
		{
		}

		public LinkedObjectsTreeForm(IExtensibleApplication app)
			: base(app)
		{
			this.UseApplyCancel = true;
		}

		public override BizObjectList DataSource
		{
			get
			{
				return base.DataSource;
			}
			set
			{
				base.DataSource = value;
				ExpandAll();
			}
		}

		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns(module);
			base.EditFormType = typeof(LinkedObjectForm);
			
			this.AddObjectColumns(module);
		}

		/// <summary>
		/// New becomes a drop-down: a new root entry with New's own handlers, and a new child
		/// entry under the current item.
		/// </summary>
		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			IButtonBarCommand newBtn = NewDropDown(NewRootBtnID);
			AddDataCommand(NewChildBtnID, LangId.NewChildLinkedObject, barNewChildBtn_ItemClick, barNewChildBtn_ItemUpdate, newBtn);
		}

		protected virtual void AddObjectColumns(BizObjectList module)
		{
			base.AddColumn(module.PropertyDefs["Name"]);
			base.AddColumn(module.PropertyDefs["Description"]);
			base.AddColumn(module.PropertyDefs["DirType"]);
			base.AddColumn(module.PropertyDefs["Property"]);
			base.AddColumn(module.PropertyDefs["UrlAddress"]);
		}

		protected override void RefreshData(BizObjectList module)
		{
			base.RefreshData(module);
			ExpandAll();
		}

		private void ExpandAll()
		{
			// With a grid-style control this does nothing, because only a tree control is an
			// ITreeDataControl.
			if (this.DataControl is ITreeDataControl treeDc)
			{
				treeDc.ExpandAll();
			}
		}

		protected override BizObjectList GetDataSource()
		{
			// A positive LinkedObjectsID loads that single object; otherwise OwnerID decides, and
			// with neither set there is no data. Example: LinkedObjectsID 0 and OwnerID 42 loads
			// LinkedObjects(42).
			if ((!this.FormParams.NotAssigned("LinkedObjectsID")) && this.FormParams["LinkedObjectsID"].AsLongInt > 0)
			{
				return this.DataApplication.General.GetObjectByID(this.FormParams["LinkedObjectsID"].AsLongInt);
			}
			else if (this.FormParams.NotAssigned("OwnerID"))
			{
				return null;
			}
			else
			{
				return this.DataApplication.General.LinkedObjects(this.FormParams["OwnerID"].AsLongInt);
			}
		}

		protected virtual void barNewChildBtn_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			try
			{
				_newChild = true;
				base.NewItemClick();
			}
			finally
			{
				_newChild = false;
			}
		}

		protected virtual void barNewChildBtn_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			// A child needs an existing parent, so the button stays disabled when nothing is
			// selected.
			e.Action.Enabled = this.CanInsert && this.CurrentItem != null;
		}

		private TreeObject GetNewItemParent()
		{
			if (!(this.CurrentItem is TreeObject loItem))
			{
				return null;
			}
			// In sibling mode the parent is looked up through the current item's Parent-role
			// property; a missing property or a result that is not a TreeObject gives null, which
			// adds a root entry.
			if (_newChild)
			{
				return loItem;
			}
			else
			{
				Property loParentID = loItem[PropertyRole.ParentID];
				if (loParentID == null)
				{
					return null;
				}
				return base.GetItemById(loParentID.Name, loParentID.Value) as TreeObject;
			}
		}

		protected override BizObject CreateNewItemInstance()
		{
			TreeObject loParentObj = this.GetNewItemParent();
			if (loParentObj != null)
			{
				// The child is added through the parent's Children inside this scope, which ends
				// once AddNew returns.
				using (FindPanelDevExpressBugFix.Enter(base.DataControl))
				{
					return loParentObj.Children.AddNew();
				}
			}
			else
			{
				return this.DataSource.AddNew();
			}
		}

		private void ItemMoveCode(BizObject obj, MoveDirection direction)
		{
			ITreeDataControl loTDC = this.DataControl as ITreeDataControl;
			try
			{
				base.ExtensibleApplication.SetWaitCursor(true);
				// Read before the move, because the item is found again by this id afterwards.
				long loObjID = obj[PropertyRole.ID].AsLongInt;
				List<long> loExpanded = new List<long>();
				// Stays empty with a grid control, and the restore loop below is then skipped.
				if (loTDC != null)
				{
					for (int liNX = 0; liNX < loTDC.Nodes.Count; liNX++)
					{
						ITreeDataNode loNode = loTDC.Nodes[liNX];
						if (loNode.Expanded)
						{
							BizObject loNodeObj = loNode.Row;
							loExpanded.Add(loNodeObj[PropertyRole.ID].AsLongInt);
						}
					}
				}
				this.ItemMove(obj, direction);
				// Searches the id property with a limit of one result; if nothing matches, the
				// selection is left unchanged.
				BizObject[] loArgs = this.DataSource.QuickSearch(new string[] { this.DataSource.PropertyDefs[PropertyRole.ID].Name }, new object[] { loObjID }, 1);
				if (loArgs.Length > 0)
				{
					this.CurrentItem = loArgs[0];
				}
				if (loTDC != null)
				{
					for (int liNX = 0; liNX < loTDC.Nodes.Count; liNX++)
					{
						ITreeDataNode loNode = loTDC.Nodes[liNX];
						// Nodes already open stay open; closed ones reopen only if their id was
						// recorded. Example: ids 3 and 7 were open, node 7 is closed after the
						// move, so it is expanded again.
						if (!loNode.Expanded)
						{
							BizObject loNodeObj = loNode.Row;
							loNode.Expanded = loExpanded.Contains(loNodeObj[PropertyRole.ID].AsLongInt);
						}
					}
				}
			}
			finally
			{
				// Clears the wait cursor even when the move or search throws.
				base.ExtensibleApplication.SetWaitCursor(false);
			}
		}

		protected virtual void ItemMove(BizObject obj, MoveDirection direction)
		{
			if (!(obj is ISupportOrdering loObj))
			{
				return;
			}
			loObj.Move(direction);
		}

		protected virtual bool AllowItemMove(BizObject obj, MoveDirection direction)
		{
			// Moves are offered only in tree style and only for ISupportOrdering items, which
			// decide each direction themselves.
			if (this.DataControlStyle != DataControlStyle.TreeView)
			{
				return false;
			}
			if (!(obj is ISupportOrdering loObj))
			{
				return false;
			}
			return loObj.AllowMove(direction);
		}

		void btnMoveUp_ItemClick(object sender, Zenvidex.Fenvolin.Base.ActionExecuteEventArgs e)
		{
			// Each click handler passes the current item to ItemMoveCode; its update handler
			// enables it through AllowItemMove for the same direction.
			this.ItemMoveCode(this.CurrentItem, MoveDirection.Up);
		}

		void btnMoveUp_ItemUpdate(object sender, Zenvidex.Fenvolin.Base.ActionUpdateEventArgs e)
		{
			e.Action.Enabled = this.AllowItemMove(this.CurrentItem, MoveDirection.Up);
		}

		void btnMoveDown_ItemClick(object sender, Zenvidex.Fenvolin.Base.ActionExecuteEventArgs e)
		{
			this.ItemMoveCode(this.CurrentItem, MoveDirection.Down);
		}

		void btnMoveDown_ItemUpdate(object sender, Zenvidex.Fenvolin.Base.ActionUpdateEventArgs e)
		{
			e.Action.Enabled = this.AllowItemMove(this.CurrentItem, MoveDirection.Down);
		}

		void btnMoveLeft_ItemClick(object sender, Zenvidex.Fenvolin.Base.ActionExecuteEventArgs e)
		{
			this.ItemMoveCode(this.CurrentItem, MoveDirection.Left);
		}

		void btnMoveLeft_ItemUpdate(object sender, Zenvidex.Fenvolin.Base.ActionUpdateEventArgs e)
		{
			e.Action.Enabled = this.AllowItemMove(this.CurrentItem, MoveDirection.Left);
		}

		void btnMoveRight_ItemClick(object sender, Zenvidex.Fenvolin.Base.ActionExecuteEventArgs e)
		{
			this.ItemMoveCode(this.CurrentItem, MoveDirection.Right);
		}

		void btnMoveRight_ItemUpdate(object sender, Zenvidex.Fenvolin.Base.ActionUpdateEventArgs e)
		{
			e.Action.Enabled = this.AllowItemMove(this.CurrentItem, MoveDirection.Right);
		}
	}
}
