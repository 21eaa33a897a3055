/*
 * Moves dragged items of a tree list under the focused item of that same list by rewriting their
 * parent IDs, or to the top level when nothing is focused. Accept allows the drop only within the
 * list the drag started from. It rejects moves that change nothing or would create a cycle, using
 * MoveToChild to walk up from the target. Execute finds each dragged item's row by ID, changes
 * its ParentID and saves once. After a move to the top level it notifies the hosting plug-in
 * form.
 */
using System;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DragAction = Zenvidex.Fenvolin.Base.DragAction;
using Application = System.Windows.Forms.Application;

namespace Zenvidex.Fenvolin.DragDrop
{
	[Caption("Fenvolin_DragDrop_OneFormTreeDragMethod_ChangeParentOfTreeObjects")] //改变树对象的父树对象
	[Description("Fenvolin_DragDrop_OneFormTreeDragMethod_ChangeParentOfTreeObjects")] //改变拖拽对象的父树对象为当前树对象
	[ID("{1C8963ED-6CEA-4c2d-A58B-B23867802340}")]
	public class OneFormTreeDragMethod : DragMethodBase
	{
		/// <summary>
		/// 类型比较，检查拖拽操作是否合法
		/// </summary>
		private static bool CompareClassName(BizObjectList dataSource,IDragInfo dragInfo)
		{
			if (!(dataSource is TreeObjectList))
			{
				return false;
			}
			if (!dataSource.CanInsert)
			{
				return false;
			}
			// Both the type name and the hash code must match the values recorded in the drag
			// info, which ties the drop to the list the drag came from.
			return (dataSource.GetType().ToString() == dragInfo.ClassName) && (dataSource.GetHashCode() == dragInfo.DataSourceHashCode);
		}
		
		/// <summary>
		/// 判断拖拽操作是否被容许
		/// </summary>
		/// <returns>容许返回true</returns>
		public override bool Accept(IDragContext dragContext,IDragObject dragObject)
		{
			//如果是Clone型的拖拽,则不允许
			if (dragObject.Info.Action == DragAction.Cut)
			{
				return false;
			}
		
			if ((dragContext.DataSource != null) && CompareClassName(dragContext.DataSource,dragObject.Info))
			{
				if (dragContext.CurrentItem != null)
				{
					#region
					foreach (BizObject obj in dragObject.DataSource)
					{
						// Dropping an item onto itself, or onto the parent it already has, is
						// refused. One such item rejects the whole drop.
						if (obj[PropertyRole.ID].AsLongInt == dragContext.CurrentItem[PropertyRole.ID].AsLongInt)
						{
							return false;
						}
						if (obj[PropertyRole.ParentID].AsLongInt == dragContext.CurrentItem[PropertyRole.ID].AsLongInt)
						{
							return false;
						}
						// This refuses dropping an item onto one of its own descendants.
						if (MoveToChild(obj,dragContext))
						{
							return false;
						}
					}
					#endregion
				}
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// 是否移动到子
		/// </summary>
		/// <param name="dropObject">拖动的对象</param>
		private static bool MoveToChild(BizObject dropObject,IDragContext dragContext)
		{
			BizObject currentItem = dragContext.CurrentItem;
			// Walks up from the target until it reaches a root (ParentID -1), a parent not found
			// in the list, or 1024 steps. Example: target C has parent B, and B has parent A;
			// dropping A. Step 0 sees C's parent B and looks B up. Step 1 sees B's parent A, which
			// equals the dropped ID, so the method returns true.
			for(int times = 0;currentItem[PropertyRole.ParentID].AsLongInt != -1;times++)
			{
				// The step cap keeps a parent loop already in the data from running forever;
				// reaching it counts as no cycle found.
				if (times >= 1024)
				{
					break;
				}
				if (dropObject[PropertyRole.ID].AsLongInt == currentItem[PropertyRole.ParentID].AsLongInt)
				{
					return true;
				}
				
				// The parent row is found by searching the ID column for the current ParentID
				// value, taking at most one match.
				BizObject[] parentObjs = dragContext.DataSource.QuickSearch(new string[]{currentItem[PropertyRole.ID].Name}
				                                            ,new object[]{currentItem[PropertyRole.ParentID].AsLongInt}
				                                            ,1);
				if (parentObjs.Length == 0)
				{
					break;
				}
				currentItem = parentObjs[0];
			}
			
			return false;
		}
		
		/// <summary>
		/// 执行拖拽
		/// </summary>
		/// <returns>成功返回true</returns>
		public override bool Execute(IDragContext dragContext,IDragObject dragObject)
		{
			BizObjectList ds = dragContext.DataSource;
			ds.QuickMode = true;
			
			BizObject parentObj = dragContext.CurrentItem;
			try
			{
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(true);
					dragContext.ExtApplication.SetStatusText((string)(Translate)"Data_Copying");
				}
				
				try
				{
					#region
					foreach (BizObject addObj in dragObject.DataSource)
					{
						// Each dragged item is matched back to a row of the target list by ID; an
						// item with no matching row is skipped.
						BizObject[] sameAsAddObjs = ds.QuickSearch(new string[]{addObj[PropertyRole.ID].Name}
                                                                    ,new object[]{addObj[PropertyRole.ID].AsLongInt}
				                                                    ,1);
						BizObject sameAsAddObj = sameAsAddObjs.Length == 1 ? sameAsAddObjs[0] : null;
						if (sameAsAddObj != null)
						{
							if (parentObj != null)
							{
								sameAsAddObj[PropertyRole.ParentID].AsLongInt = parentObj[PropertyRole.ID].AsLongInt;
							}
							else
							{
								// With no focused item the row becomes a root, using -1, the same
								// no-parent value that MoveToChild stops at.
								sameAsAddObj[PropertyRole.ParentID].AsLongInt = -1;
							}
						}
					}
					ds.SaveAll();
					#endregion
				}
				catch(Exception exc)
				{
					// CancelAll discards the parent changes made so far, and the error is passed
					// to the thread exception handler.
					ds.CancelAll();
					Application.OnThreadException(exc);
					return false;
				}
				
				return true;
			}
			finally
			{
				ds.QuickMode = false;
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(false);
					dragContext.ExtApplication.SetStatusText("");
				}
				// Only a move to the top level raises CaptionChanged, passing the form's Id as
				// BoFormId, and only when the plug-in form implements IPlugInFormEvents.
				if (parentObj == null)
				{
					IPlugInFormEvents events = dragContext.PlugInForm as IPlugInFormEvents;
					if (events != null)
					{
						PlugInFormEventArgs args = new PlugInFormEventArgsCode(PlugInFormEventType.CaptionChanged);
						args.FormParams["BoFormId"].AsString = dragContext.PlugInForm.Id.ToString();					
						events.NotifyPlugInForm(this,args);
					}
				}
			}
		}
	}
}
