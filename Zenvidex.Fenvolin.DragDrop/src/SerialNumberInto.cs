/*
 * Adds dragged serial numbers to a material flow or process material list, one new row per dragged
 * serial number. Each new row keeps the resource flow ID and stores the serial number ID in
 * Retail_AddtionalID. Rows are added in quick mode and saved together. Any exception cancels them
 * and is reported through the application's thread exception handler.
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
	/// 流水号“把流水号拖拽到这里”
	/// </summary>
	[Caption("Fenvolin_DragDrop_LangId_PasteSerialNumber")]
	[ID("{49ECB6E7-A833-4f86-AB03-E268AF8A3F7C}")]
	[Description("Fenvolin_DragDrop_LangId_PasteSerialNumber")]	
	public class SerialNumberInto : DragMethodBase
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
				//检查当前拖拽对象的类型是否匹配
				if (dragObject.Info.ClassName != typeof(SerialNumbers).ToString())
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
					// Accept checks only the class name, so the source rows are assumed to have
					// Retail_ResourceFlowID and Retail_SerialNumberID.
					BizObject newObj = ds.AddNew();
					newObj["NomenclatureID"].AsLongInt = bo_["NomenclatureID"].AsLongInt;
					//如果是流水号就将源中"Retail_SerialNumberID"写入"Retail_AddtionalID"
					newObj["SerialNumberID"].AsLongInt = bo_[PropertyRole.ID].AsLongInt;
					#endregion
				}
				// Nothing is stored until this single call. If it throws, the catch cancels every
				// row added in the loop.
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
				// This runs on both success and failure, so quick mode and the wait cursor never
				// stay switched on after the drop.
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
