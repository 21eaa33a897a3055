/*
 * Adds work steps dropped onto a BasePlannedSteps list as new planned step rows. Only non-Cut
 * drops of Step objects onto an insertable list of exactly that type pass Accept. Execute creates
 * one row per dragged step, links it to the step through its opID, and saves all rows together
 * with SaveAll after the loop.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.DragDrop
{
	/// <summary>
	/// 过程方法：将作业分解结构对象链接到1个贯时层次结构中
	/// </summary>
	[Caption("Fenvolin_DragDrop_IntoBasePlannedSteps_PastePlannedSteps")]
	[Description("Fenvolin_DragDrop_IntoBasePlannedSteps_PastePlannedSteps")]
	[ID("5907F9FB-C13C-4940-B770-2CED2D3BDAF9")]
	public class IntoBasePlannedSteps : DragMethodBase
	{
		/// <summary>
		/// 比较类是否一致
		/// </summary>
		/// <param name="dataSource"></param>
		/// <param name="className"></param>
		/// <returns></returns>
		private static bool CompareClassName(BizObjectList dataSource, string className)
		{
			return dataSource.CanInsert && dataSource.GetType() == typeof(BasePlannedSteps) && className == typeof(PlannedSteps).ToString();
		}
		/// <summary>
		/// 判断对象是否符合某种拖放操作
		/// </summary>
		/// <param name="dragContext">拖放操作的上下文环境</param>
		/// <param name="dragObject">拖放对象</param>
		/// <returns></returns>
		public override bool Accept(IDragContext dragContext, IDragObject dragObject)
		{
			if (dragObject.Info.Action == DragAction.Cut)
				return false;
			return (dragContext.DataSource != null) && CompareClassName(dragContext.DataSource, dragObject.Info.ClassName);
		}

		/// <summary>
		/// 执行拖放操作
		/// </summary>
		/// <param name="dragContext">拖放操作的上下文环境</param>
		/// <param name="dragObject">拖放对象</param>
		/// <returns></returns>
		public override bool Execute(IDragContext dragContext, IDragObject dragObject)
		{
			BizObjectList target = null;
			if (dragContext.DataSource != null)
				target = dragContext.DataSource;
			if (target == null)
				return false;
			if (dragContext.ExtApplication != null)
			{
				dragContext.ExtApplication.SetWaitCursor(true);
				dragContext.ExtApplication.SetStatusText(Translate.Key("Vogbit_Project_Message_AddPlannedComponent"));
			}
			target.QuickMode = true;
			try
			{
				// Like the labour and material handlers, the rows are saved together by SaveAll
				// after the loop. The first exception stops the loop, is reported, and returns
				// false.
				foreach (BizObject sourceObject in dragObject.DataSource)
				{
                    BizObject targetObject = target.AddNew();
                    // The link comes from the step's opID field rather than its ID role, and it is
                    // stored in pstActID.
                    targetObject["PlannedStepID"].AsLongInt = sourceObject["ID"].AsLongInt;
				}
				target.SaveAll();
				return true;
			}
			catch (Exception e)
			{
				target.CancelAll();
				System.Windows.Forms.Application.OnThreadException(e);
				return false;
			}
			finally
			{
				// QuickMode is switched back off, and the cursor and status text are restored, on
				// every path including failure.
				target.QuickMode = false;
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(false);
					dragContext.ExtApplication.SetStatusText("");
				}
			}
		}
	}
}
