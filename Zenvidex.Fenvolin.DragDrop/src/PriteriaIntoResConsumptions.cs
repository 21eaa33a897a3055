/*
 * Adds dragged rows that carry a nomenclature reference as new rows of a resource or operation
 * consumption list. Accept checks the target list type and looks for a nomenclature ID column on
 * the source. Execute adds one target row per dragged row and copies the nomenclature ID plus any
 * volume or resource quantity. All rows are added in quick mode and saved with one SaveAll call.
 * On any exception the pending rows are cancelled and the error goes to the application's thread
 * exception handler.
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
	/// 物料至资源消耗“把物料规格拖拽到这里”
	/// </summary>
	[Caption("Fenvolin_DragDrop_PasteNomenclature")] //添加物料
	[Description("Fenvolin_DragDrop_PasteNomenclatureItemsWithQuantitiesAndMeasures")] //该拖拽方法把所选物料拖拽到当前树中
	[ID("BF0AF0D4-CB3B-4de6-A791-3006117D0D9D")] //全局唯一标识符
	public class PriteriaIntoResConsumptions : DragMethodBase
	{
        /// <summary>
        /// 判断传入的对象是否合法
        /// </summary>
        /// <param name="dataSource">数据源对象</param>
        /// <returns><如果合法则返回true/></returns>
		private static bool CompareClassName(BizObjectList dataSource)
		{
			// Tree lists are refused here; moving tree items is left to OneFormTreeDragMethod,
			// which accepts only tree lists.
			if (dataSource is TreeObjectList)
			{
				return false;
			}
			if (!dataSource.CanInsert)
			{
				return false;
			}
			
            // The types are compared exactly, so a subclass of ResConsumptions or OperConsumptions
            // is refused too.
            if ((dataSource.GetType() != typeof(CalculatedResourceConsumptions)) &&
                (dataSource.GetType() != typeof(AccountingResourceConsumptions)))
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
		
			bool accept = false;
			if (dragContext.DataSource != null)
			{
				accept = CompareClassName(dragContext.DataSource);
				if (accept)
				{
					//如果源对象没有Nomenclature属性，则不允许拖拽操作
					PropertyDefList pds = dragObject.DataSource.PropertyDefs;
					// The flag is reset after the target check passes. It turns true only if some
					// source ID column other than the destination-ID role references Nomenclature.
					// With no such column, or an empty column list, the drop is refused.
					accept = false;
					for (int i = 0; i < pds.Count; i++)
					{
						PropertyDef pd = pds[i];
						if (pd is IIdPropertyDef && (pd.PropertyRole != PropertyRole.ID))
						{
							if (((pd as IIdPropertyDef).ObjectType == SystemObjectTypes.Nomenclature))
							{
								accept = true;
								break;
							}
						}
					}
				}
			}
			
			return accept;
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
				// Rows are only added inside the loop; nothing is stored until the single SaveAll
				// after it.
				foreach (BizObject bo_ in dragObject.DataSource)
				{						
					#region
					BizObject newObj = ds.AddNew();							
					PropertyDefList pds = dragObject.DataSource.PropertyDefs;
					// bFirst stays true until a nomenclature ID has been written, so only one
					// source wins. An existing Retail_AddtionalID column takes priority; otherwise
					// the first qualifying nomenclature ID column in PropertyDefs order is used.
					bool bFirst = true;					
					
					//第一列是附加列，不同操作所拖的附加信息肯定不一样，所以第一步先来判断附加列信息的类型
					if (pds.Contains("NomenclatureID"))
					{
						newObj["NomenclatureID"].AsLongInt = bo_["NomenclatureID"].AsLongInt;						
						bFirst = false;
					}
					
					//不管拖拽目标结构形式如何，都将当前源对象对应字段拷贝至目标对象对应字段
					for (int i = 0; i < pds.Count; i++)
					{
						PropertyDef pd = pds[i];
						if (pd is IIdPropertyDef && (pd.PropertyRole != PropertyRole.ID))
						{
							// Example: the source has Retail_NomenclatureID and
							// Retail_ResourceQuantity = 5 but no Retail_AddtionalID. The new row
							// gets Retail_AddtionalID = that nomenclature ID and
							// Retail_ResourceQuantity = 5, and its volume field is left as AddNew
							// made it.
							if (bFirst && ((pd as IIdPropertyDef).ObjectType == SystemObjectTypes.Nomenclature))
							{
								//取附加列信息的
								newObj["NomenclatureID"].AsLongInt = bo_[pd.Name].AsLongInt;
								bFirst = false;
							}							
						}
						
						//m3数量填充
						if(pd.Name == "Quantity")
						{
							// A quantity is copied only when the source has the column and its
							// value is not null, so a missing or null quantity never overwrites
							// the new row's field.
							if(!bo_["Quantity"].IsNull)
							{
								newObj["Quantity"].Value = bo_["Quantity"].Value;
							}
						}
						
						//资源消耗表记录物料数量
						if(pd.Name == "ResourceQuantity")
						{
							if(!bo_["ResourceQuantity"].IsNull)
							{
								newObj["ResourceQuantity"].AsLongInt = bo_["ResourceQuantity"].AsLongInt;
							}
						}
					}
					#endregion	
				}				
				
				ds.SaveAll();
				#endregion
				
				return true;
			}
			catch(Exception exc)
			{
				// CancelAll discards the rows added during this drop, and the error is handed to
				// the WinForms thread exception handler instead of escaping the drag.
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
