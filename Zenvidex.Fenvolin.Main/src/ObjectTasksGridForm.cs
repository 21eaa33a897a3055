/*
 * Lists the tasks linked to an owner object, either as a grid or as a tree. The style chooses both
 * the columns and the data source. In tree mode the data comes from ObjectTasksTree, and in grid
 * mode from the workflow query. New rows come from tasks picked in an ObjectTasksForm dialog, and
 * each picked task is saved as its own ObjectTask. Toolbar buttons move the current row up or down
 * through ISupportOrdering and then select it again by ID. In tree mode, nodes take their select
 * image from an icon appended in RefreshExtImageList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[ObjectGridAttributes(false)]
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.TreeView | AllowedDataControlStyle.GridView)]
	[Caption("Fenvolin_Main_TasksGridForm_Tasks")]
	public class ObjectTasksGridForm : BaseTasksGridForm
	{
		public ObjectTasksGridForm(IExtensibleApplication app)
			: base(app) 
		{	
		}
		
		#region 初始化数据源相关

		/// <summary>
		/// Tree mode builds exactly nine columns, each from a property definition with a translated
		/// caption. Grid mode keeps the base columns.
		/// </summary>
		protected override void InitializeColumns(BizObjectList module)
		{
            if (this.DataControlStyle == DataControlStyle.TreeView)
            {
                this.DataControl.Columns.Add(module.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7722)], (string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(9262));
                this.DataControl.Columns.Add(module.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(4998)], (string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(9562));
                this.DataControl.Columns.Add(module.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(4912)], (string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(9928));
                this.DataControl.Columns.Add(module.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52200)], (string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(50898));
                this.DataControl.Columns.Add(module.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52222)], (string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(50972));
                this.DataControl.Columns.Add(module.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(28008)], (string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(12254));
                this.DataControl.Columns.Add(module.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52246)], (string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52274));
                this.DataControl.Columns.Add(module.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52366)], (string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52402));
                this.DataControl.Columns.Add(module.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52502)], (string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52530));
            }
            else
            {
                base.InitializeColumns(module);
            }
		}

		protected override BizObjectList GetDataSource()
		{
            // Tree mode has no fallback: without the owner parameter it returns null. Grid mode
            // falls back to a lookup of a single object by ID.
            if (this.DataControlStyle == DataControlStyle.TreeView)
            {
                if (!this.FormParams.NotAssigned(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7704)))
                {
                    return ObjectTasksTree.GetObjectTaskTree(this.ExtensibleApplication.Application, FormParams[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7704)].AsLongInt);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                if (this.FormParams.NotAssigned(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7704)))
                {
                    //如果没有对象参数（这种情况不存在），返回空，否则返回该对象
                    if (this.FormParams.NotAssigned(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22)))
                    {
                        return null;
                    }
                    else
                    {
                        return DataApplication.General.GetObjectByID(FormParams[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22)].AsLongInt);
                    }
                }
                return DataApplication.Workflow.ObjectTasks(FormParams[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7704)].AsLongInt);
            }
		}

		/// <summary>
		/// Ignores oldDataSource and calls the base GetDataSource, which skips this class's
		/// tree/grid choice.
		/// </summary>
		protected override BizObjectList GetDataSourcePriorToControlStyleChange(BizObjectList oldDataSource)
		{
			return base.GetDataSource();
		}
		#endregion

		protected override void CreateNewItem()
		{
			// A null source means GetDataSource found no parameter to work from, so no row could
			// be added.
			if (this.DataSource == null)
			{
				return;
			}

			// OpenForm(null) is called before ShowDialog. A Cancel result adds nothing.
			IPlugInForm objectTasksForm = ((IExtensibleForms)ExtensibleApplication).GetForm(typeof(ObjectTasksForm).ToString(), true);
			objectTasksForm.OpenForm(null);

			if (objectTasksForm.ShowDialog() == PlugInFormShowResult.Cancel)
			{
				return;
			}

			// The chosen tasks are read from the dialog's master form. The code casts this to
			// IPlugInDataForm, so any other type would throw.
			BizObject[] bizObjects = ((IPlugInDataForm)((IPlugInMultiForm)objectTasksForm).MasterForm).SelectedItems;

			if (bizObjects.Length == 0)
			{
				return;
			}

			for (int i = 0; i < bizObjects.Length; i++)
			{
				// Each pick gets its own new row. A row is saved on its own, so earlier saves stay
				// in place if a later task fails.
				ObjectTask objectTask = (ObjectTask)DataSource.AddNew();
				Task task = (Task)bizObjects[i];
				objectTask.TaskID.AsLongInt = task.ID.AsLongInt;

				try
				{
                    objectTask.Save();
					// NotifyScroll is given the item that was current before the new row is made
					// current.
					this.NotifyScroll(this.CurrentItem);
					this.CurrentItem = objectTask;
                    
                }
				catch (DuplicateKeyException ex)
				{
					// The unsaved row is cancelled so it does not remain in DataSource.
					objectTask.Cancel();

					// Only this key name, compared case-insensitively, counts as "task already
					// linked". Any other duplicate key is rethrown, which ends the loop.
					if (String.Compare(ex.KeyName, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52622), true) == 0)
					{
						MessageBoxButtons messageBoxButtons;
						string message = String.Format((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52678), task.Notation.AsString);

						// If more tasks remain, the user may stop. For example, with 3 picks and a
						// clash on the 2nd, Yes goes on to the 3rd and No breaks. A clash on the
						// last pick shows OK only.
						if (i < bizObjects.Length - 1)
						{
							messageBoxButtons = MessageBoxButtons.YesNo;
							message += j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52820) + (string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(42892) + j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52828);
						}
						else
						{
							messageBoxButtons = MessageBoxButtons.OK;
						}

						if (Zenvidex.Fenvolin.Forms.MessageBox.Show(message, messageBoxButtons, MessageBoxIcon.Stop) == DialogResult.No)
						{
							break;
						}
					}
					else
					{
						throw;
					}
				}
			}
		}

		#region 工具条事件处理
		
		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();

			IBarManager barManager = this;
			IBarCategory barCategory = barManager.BarCategories[CategoryConst.Data];

			// Move up and Move down are built the same way: tooltip from the caption, an icon from
			// CommonResources, and execute and update handlers. They differ in the final flag
			// passed to MainToolBar.AddCommand.
			IBarCommand btnMoveUp = barManager.BarCommands.AddButtonCommand(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17254), barCategory, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17330), false);
			btnMoveUp.SetToolTip(btnMoveUp.Caption, false);
			btnMoveUp.IconGlyph = (Image)CommonResources.Resources[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17372)];
			btnMoveUp.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.btnMoveUp_ItemClick);
            btnMoveUp.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.btnMoveUp_ItemUpdate);
			barManager.MainToolBar.AddCommand(btnMoveUp.ItemId, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(15774), true);

			IBarCommand btnMoveDown = barManager.BarCommands.AddButtonCommand(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17388), barCategory, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17464), false);
			btnMoveDown.SetToolTip(btnMoveDown.Caption, false);
			btnMoveDown.IconGlyph = (Image)CommonResources.Resources[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17510)];
			btnMoveDown.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.btnMoveDown_ItemClick);
            btnMoveDown.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.btnMoveDown_ItemUpdate);
			barManager.MainToolBar.AddCommand(btnMoveDown.ItemId, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(15774), false);
		}
		
		/// <summary>
		/// Does nothing for a null item. It assumes the item implements ISupportOrdering, because
		/// the cast would throw otherwise. The update handlers disable both buttons in that case.
		/// </summary>
		private void MoveItem(BizObject objectTask, MoveDirection direction)
		{
			if (objectTask == null) {
				return;
			}
			// The ID name and value are captured before Move, so the row can be found again
			// afterwards.
			string[] columnNames = new string[] { objectTask[PropertyRole.ID].Name }; 
			object[] objValues = new object[] { objectTask[PropertyRole.ID].AsLongInt };
			((ISupportOrdering)objectTask).Move(direction);
			// Looks up at most one row with the same ID and makes it current. If nothing is found,
			// CurrentItem is left unchanged.
			BizObject[] result =  this.DataSource.QuickSearch(columnNames, objValues, 1);
			if (result.Length > 0) {
				this.CurrentItem = result[0];
			}
		}
		#endregion

		#region MovesItemEvents
		private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
		{
            MoveItem(this.CurrentItem, MoveDirection.Up);
		}

        private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            ISupportOrdering supportOrdering = this.CurrentItem as ISupportOrdering;
            // Enabled only when the current item supports ordering and reports that it can move
            // up. A null current item disables the button.
            e.Action.Enabled = supportOrdering != null && supportOrdering.AllowMove(MoveDirection.Up);
        }

        private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			MoveItem(this.CurrentItem, MoveDirection.Down);
		}

        private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            ISupportOrdering supportOrdering = this.CurrentItem as ISupportOrdering;
            // Same rule as the Move up button, tested for the downward direction.
            e.Action.Enabled = supportOrdering != null && supportOrdering.AllowMove(MoveDirection.Down);
        }
		#endregion

		#region 数据管理器实例事件处理

		protected override void InitializeDataControl()
		{
			base.InitializeDataControl();

			// The select-image handler is hooked only in tree mode, so grid mode never reads
			// treeImageIndex.
			if (this.DataControlStyle == DataControlStyle.TreeView)
			{
				((ITreeDataControl)this.DataControl).GetSelectImage += new EventHandler<DataControlGetSelectImageIndexEventArgs>(this.TreeDataControl_GetSelectImage);
			}
		}

		private void TreeDataControl_GetSelectImage(object sender, DataControlGetSelectImageIndexEventArgs e)
		{
			// Every node gets the same image.
			e.ImageIndex = treeImageIndex;
		}

		/// <summary>
		/// Stays 0 until RefreshExtImageList stores the appended icon's position.
		/// </summary>
		private int treeImageIndex;

		protected override void RefreshExtImageList()
		{
			base.RefreshExtImageList();

			imageList.Images.Add((Image)CommonResources.Resources[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52836)]);
			// The index of the icon just added. For example, if the base leaves 4 images, the icon
			// lands at index 4.
			treeImageIndex = imageList.Images.Count - 1;
		}
		#endregion
	}

	#region ObjectTasksTree类

	static class ObjectTasksTree
	{
		/// <summary>
		/// Opens the node list before returning it, so callers get the list for ownerId already
		/// loaded.
		/// </summary>
		internal static ObjectTaskTreeNodes GetObjectTaskTree(Zenvidex.Fenvolin.Data.Application app, long ownerId)
		{
			ObjectTaskTreeNodes result = new ObjectTaskTreeNodes(app, ownerId);
			result.Open();
			return result;
		}
	}
	#endregion
}
