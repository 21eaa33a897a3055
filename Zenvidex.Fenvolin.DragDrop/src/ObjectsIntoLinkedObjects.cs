/*
 * Turns dragged objects into new rows of a nomenclature linked-object list. Accept allows the drop
 * only into an insertable LinkedObjects list, and only from some other kind of list.
 * Execute first asks whether to link under the focused item and which link type to use; either
 * prompt can abort. It then adds one link row per dragged object in quick mode, saves them
 * together, and cancels them all on error.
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
	/// <summary>
	/// 把一个对象拖拽到一个Link中
	/// </summary>
	[Caption("Fenvolin_DragDrop_ObjectsIntoLinkedObjects_PasteObjects")] //添加对象
	[Description("Fenvolin_DragDrop_ObjectsIntoLinkedObjects_PasteObjects")] //此方法把对象拖拽到一个Link对象中
	[ID("AE8CBCA7-394F-4e99-8ADE-2229950BDC66")] //全局唯一标识符
	public class ObjectsIntoLinkedObjects : DragMethodBase
	{
		/// <summary>
		/// 类型比较，检查拖拽操作是否合法
		/// </summary>
		private static bool CompareClassName(BizObjectList dataSource,string className)
		{
			if (!dataSource.CanInsert)
			{
				return false;
			}
			if (dataSource.GetType() != typeof(LinkedObjects))
			{
				return false;
			}
			// A drag that comes from a LinkedObjects list is refused, so link rows
			// cannot be dropped back into a link list.
			if (className == typeof(LinkedObjects).ToString())
			{
				return false;
			}
			return true;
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
		
			return ((dragContext.DataSource != null) && CompareClassName(dragContext.DataSource,dragObject.Info.ClassName));
		}
		
		/// <summary>
		/// 执行拖拽
		/// </summary>
		/// <returns>成功返回true</returns>
		public override bool Execute(IDragContext dragContext,IDragObject dragObject)
		{
			BizObjectList ds = null;
			if (dragContext.DataSource != null)
			{
				ds = dragContext.DataSource;
			}
			if (ds == null)
			{
				return false;
			}
			
			// -1 means no parent. It stays -1 when nothing is focused or when the user answers No.
			long parent = -1;
			if (dragContext.CurrentItem != null)
			{
				//询问parent的关联方式
				#region
				switch (Zenvidex.Fenvolin.Forms.MessageBox.Show((string)(Translate)"LinkedObjects_DragDrop_UseTreeStruct"
				                    ,(string)(Translate)"LinkedObjects_DragDrop_ChooseRelateMode"
				                    ,MessageBoxButtons.YesNoCancel
				                    ,MessageBoxIcon.Question))
				{
					// Yes links under the focused item's ID, No keeps a top-level link, and
					// Cancel aborts before any row is touched.
					case DialogResult.Yes:
						parent = dragContext.CurrentItem[PropertyRole.ID].AsLongInt;
					break;
					
					case DialogResult.Cancel:
						return false;
				}
				#endregion
			}
			
			// A result of -1 means no link type was chosen. Returning here needs no cleanup
			// because the wait cursor and quick mode are not set yet.
			long theLinkType = Tools.ChooseLinkType(dragContext.ExtApplication);
			if (theLinkType == -1)
			{
				return false;
			}
			
			if (dragContext.ExtApplication != null)
			{
				dragContext.ExtApplication.SetWaitCursor(true);
				dragContext.ExtApplication.SetStatusText((string)(Translate)"Data_Copying"); //数据复制中...
			}
			
			ds.QuickMode = true;
			
			try
			{					
				#region
				foreach (BizObject obj in dragObject.DataSource)
				{
					BizObject newObj = ds.AddNew();
					//把当前对象作为源对象
					if (parent > 0)
					{
						newObj[PropertyRole.ParentID].AsLongInt = parent;
					}
					else
					{
						newObj[PropertyRole.ParentID].SetNull();
					}
					
					newObj["LinkTypeID"].AsLongInt = theLinkType;
					// The dragged object's own ID becomes the nomenclature this link row points
					// to.
					newObj["ObjectID"].AsLongInt = obj[PropertyRole.ID].AsLongInt;
					
					//禁止tree环
					if (newObj["ObjectID"].AsLongInt == newObj[PropertyRole.OwnerID].AsLongInt)
					{
						// Only this row is cancelled; the other new rows still go to SaveAll.
						newObj.Cancel();
					}
				}
				
				ds.SaveAll();
				#endregion
				
				return true;
			}
			catch(Exception exc)
			{
				ds.CancelAll();
				Application.OnThreadException(exc);
				return false;
			}
			finally
			{
				ds.QuickMode = false;
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(false);
					dragContext.ExtApplication.SetStatusText("");
				}
			}
		}
	}
}
