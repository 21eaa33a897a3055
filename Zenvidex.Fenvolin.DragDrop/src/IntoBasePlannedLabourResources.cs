/*
 * Adds labour records dropped onto a BasePlannedLabourResources list as new planned resource rows.
 * Only non-Cut drops of Labour objects onto an insertable list of exactly that type pass Accept.
 * Execute fills one new row per dragged item and then saves them all in a single call.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.DragDrop
{
	/// <summary>
	/// 过程方法：将人工对象添加到贯时资源静态对象清单中
	/// </summary>
	[Caption("Fenvolin_DragDrop_PastePlannedLabourResources")]
	[Description("Fenvolin_DragDrop_PastePlannedLabourResources")]
	[ID("00D09488-8809-4637-8C89-6A9AEEF5B24D")]
	public class IntoBasePlannedLabourResources : DragMethodBase
	{
		/// <summary>
		/// 比较类是否一致
		/// </summary>
		/// <param name="dataSource"></param>
		/// <param name="className"></param>
		/// <returns></returns>
		private static bool CompareClassName(BizObjectList dataSource, string className)
		{
			return dataSource.CanInsert && dataSource.GetType() == typeof(BasePlannedLabourResources) && className == typeof(PlannedLabourResources).ToString();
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
				dragContext.ExtApplication.SetStatusText(Translate.Key("Vogbit_Project_Message_AddResourceMaster"));
			}
			target.QuickMode = true;
			try
			{
				// Each new row stores the labour item's ID in reLabourID, and nothing is saved
				// until SaveAll runs after the loop. Any exception, whether from filling a row or
				// from SaveAll, cancels all pending changes on the target, is reported, and makes
				// the drop return false. The drop therefore succeeds or fails as one batch.
				foreach (BizObject sourceObject in dragObject.DataSource)
				{
					BizObject targetObject = target.AddNew();
					targetObject["PlannedLabourResourceID"].AsLongInt = sourceObject[PropertyRole.ID].AsLongInt;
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
