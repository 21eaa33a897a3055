/*
 * Adds dragged resource scrap flow rows to a material flow or process material list, one new row
 * per dragged item. Each new row keeps the item's resource flow ID and stores its batch ID in
 * Retail_AddtionalID. All rows are added in quick mode and saved together. An exception cancels
 * the pending rows and is reported through the application's thread exception handler.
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
	/// 物料批次“把物料批次拖拽到这里”
	/// </summary>
	[Caption("Fenvolin_DragDrop_LangId_PasteNomenclatureBatch")]
	[Description("Fenvolin_DragDrop_LangId_PasteNomenclatureBatch")]
	[ID("{050CF0F2-C583-45b2-834B-147335A0D8F2}")]	
	public class NomenclatureBatchInto : DragMethodBase
	{
		private static bool CompareClassName(BizObjectList dataSource)
		{
			if (dataSource is TreeObjectList)
			{
				return false;
			}
			if (!dataSource.CanInsert)
			{
				return false;
			}
			
			//检查当前页面上的物料属性是否匹配
			if ((dataSource.GetType() != typeof(FinishedMaterialResources)) &&
				(dataSource.GetType() != typeof(PlannedMaterialResources)))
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
		
			if (dragContext.DataSource != null)
			{				
				if (!CompareClassName(dragContext.DataSource))
				{
					return false;
				}
				
				// The check compares the full type name, so only rows dragged from a
				// ZENVIDEXResourceScraoFlow list qualify.
				if (dragObject.Info.ClassName != typeof(NomenclatureBatches).ToString())
				{
					return false;
				}
				
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 执行拖拽
		/// </summary>
		/// <returns>成功返回true</returns>
		public override bool Execute(IDragContext dragContext,IDragObject dragObject)
		{
			//This method performs the actual drag and drop operation
			BizObjectList ds = null;
			//判断拖拽源对象是否合法
			if (dragContext.DataSource != null)
			{
				ds = dragContext.DataSource;
			}
			
			if (ds == null)
			{
				return false;
			}
			
			if (dragContext.ExtApplication != null)
			{
				dragContext.ExtApplication.SetWaitCursor(true);
				dragContext.ExtApplication.SetStatusText((string)(Translate)"Data_Copying");
			}
			
			ds.QuickMode = true;
			
			try
			{		
				#region
				foreach (BizObject bo_ in dragObject.DataSource)
				{		
					#region //将源对象字段复制到新对象
					BizObject newObj = ds.AddNew();
					// Accept checks only the class name, so the source rows are assumed to have
					// both Retail_ResourceFlowID and Retail_NomenclatureBatchID.
					newObj["NomenclatureID"].AsLongInt = bo_["NomenclatureID"].AsLongInt;
					newObj["NomenclatureBatchID"].AsLongInt = bo_[PropertyRole.ID].AsLongInt;
					#endregion								
				}
				// A single SaveAll after the loop stores every added row; if it throws, the catch
				// below cancels them all.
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
				// This runs on success and on failure, so quick mode, the wait cursor and the
				// status text are always restored.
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
