/*
 * Copies dropped step or order records into an Orders or Steps list, duplicating each row's
 * specification, parent order, set, quantity, unit, dates and notes into a new row. Unlike the
 * other paste handlers, this one saves every new row on its own instead of calling SaveAll once.
 * Each row is saved twice: once right after its specification is set, and again after the
 * remaining fields are copied. Quick mode and the wait cursor surround the whole loop.
 */
namespace Zenvidex.Fenvolin.DragDrop
{
	using System;
	using Zenvidex.Fenvolin.Forms;
	using Zenvidex.Fenvolin.Data;
	using Zenvidex.Fenvolin.Base;
	
	[ID("7E121855-BECC-49a0-81A9-F32398C23215")]
	[Caption("Fenvolin_DragDrop_IntoStepsFromSteps_PasteSteps")]
	[Description("Fenvolin_DragDrop_IntoStepsFromSteps_PasteSteps")]
	public class IntoStepsFromSteps : DragMethodBase
	{

		private static bool CompareClassName(BizObjectList dataSource, string className)
		{
			if (dataSource.CanInsert)
			{
				// The target must be exactly Orders or Steps, and the dropped class may be either
				// one, so steps can be pasted into orders and orders into steps.
				if ((dataSource.GetType() == typeof(Zenvidex.Fenvolin.Data.PlannedSteps)) || (dataSource.GetType() == typeof(Zenvidex.Fenvolin.Data.FinishedSteps)))
				{
					return (className == typeof(Zenvidex.Fenvolin.Data.PlannedSteps).ToString()
						|| className == typeof(Zenvidex.Fenvolin.Data.FinishedSteps).ToString());
				}
			}
			return false;
		}


		public override bool Accept(IDragContext  dragContext, IDragObject dragObject)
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
						newStep[Order.ComponentID].AsLongInt = dataRow[Order.ComponentID].AsLongInt;
						// This first Save stores the row with only its specification filled in.
						// The fields copied below are stored by the second Save at the end of the
						// loop body.
						newStep.Save();
						// The parent, set and unit references are copied only when the source has
						// them, so a null source leaves the new row's own value. Quantity, dates
						// and notes are copied unconditionally.
						if (!dataRow[Order.SerialNumberID].IsNull)
							newStep[Order.SerialNumberID].AsLongInt = dataRow[Order.SerialNumberID].AsLongInt;
						if (!dataRow[Order.NomenclatureBatchID].IsNull)
							newStep[Order.NomenclatureBatchID].AsLongInt = dataRow[Order.NomenclatureBatchID].AsLongInt;

						newStep[Order.Quantity].AsDouble = dataRow[Order.Quantity].AsDouble;
						if (!dataRow[Order.MeasureUnit].IsNull)
							newStep[Order.MeasureUnit].AsLongInt = dataRow[Order.MeasureUnit].AsLongInt;

						newStep[Order.FinishDate].AsDateTime = dataRow[Order.FinishDate].AsDateTime;
						newStep[Order.StartDate].AsDateTime = dataRow[Order.StartDate].AsDateTime;

						newStep[Order.Notes].AsString = dataRow[Order.Notes].AsString;
						newStep.Save();

					}
					// No SaveAll is needed because each row was already saved inside the loop.
					return true;
				}
				catch (Exception ex)
				{
					// CancelAll runs on any exception thrown while copying or saving a row.
					list.CancelAll();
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
