/*
 * Accepts a copy drag of a Components list onto a list of production steps and adds one step per
 * dropped component. Each new step stores the component's ID in its ComponentID
 * field. The rows are added in quick mode, saved together, and cancelled as a batch on failure.
 * The cursor and status text are restored in every case.
 */
namespace Zenvidex.Fenvolin.DragDrop
{
	using System;
	using Zenvidex.Fenvolin.Forms;
	using Zenvidex.Fenvolin.Data;
	using Zenvidex.Fenvolin.Base;

	[Caption("Fenvolin_DragDrop_IntoStepsFromComponents_PasteFromComponents")]
	[ID("E5150E2C-73AC-4876-A2C1-CD0AE0C5456C")]
	[Description("Fenvolin_DragDrop_IntoStepsFromComponents_PasteFromComponents")]
	public class IntoStepsFromComponents : DragMethodBase
	{

		private static bool CompareClassName(BizObjectList dataSource, string className)
		{
			// The target is matched by looking up an interface by its full name, so any list type
			// that implements ITechProcessStepsObjectList qualifies, not just one exact class.
			return (dataSource.CanInsert &&
				(dataSource.GetType().GetInterface(typeof(Zenvidex.Fenvolin.Data.IBaseSteps).ToString()) != null)) &&
				(className == typeof(Zenvidex.Fenvolin.Data.Components).ToString());
		}

		public override bool Accept(IDragContext dragContext, IDragObject dragObject)
		{
			if (dragObject.Info.Action == DragAction.Cut)
			{
				return false;
			}
			return ((dragContext.DataSource != null)
							&& (CompareClassName(dragContext.DataSource, dragObject.Info.ClassName)));
		}


		public override bool Execute(IDragContext dragContext, IDragObject dragObject)
		{
			BizObjectList list = null;
			if (dragContext.DataSource != null)
			{
				list = dragContext.DataSource;
			}
			if (list != null)
			{
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(true);
					dragContext.ExtApplication.SetStatusText((string)(Translate)"Please, wait...");
				}
				list.QuickMode = true;
				try
				{
					foreach (BizObject dataRow in dragObject.DataSource)
					{
						BizObject newStep = list.AddNew();
						// Only the component ID is carried over, and every other field of the step
						// keeps its new-row value.
						newStep[Order.ComponentID].AsLongInt = dataRow[PropertyRole.ID].AsLongInt;
					}
					list.SaveAll();
					return true;
				}
				catch (Exception ex)
				{
					list.CancelAll();
					// The exception goes to the application's thread-exception handler instead of
					// propagating, and false tells the caller that nothing was pasted.
					System.Windows.Forms.Application.OnThreadException(ex);
					return false;
				}
				finally
				{
					list.QuickMode = false;
					if (dragContext.ExtApplication != null)
					{
						dragContext.ExtApplication.SetWaitCursor(false);
						dragContext.ExtApplication.SetStatusText("");
					}
				}
			}
			return false;
		}
	}
}
