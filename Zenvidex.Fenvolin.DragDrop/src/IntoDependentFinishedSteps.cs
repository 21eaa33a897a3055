/*
 * Turns dropped FinishedSteps objects into rows of an insertable FinishedStepsStatement list.
 * Accept filters by the target list's exact type and the dropped class name. Execute adds a row
 * per dropped object, copies that object's TecnologicalParameter.Id value into the
 * row's FinishedStepID, and saves all rows together with SaveAll after the loop.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.DragDrop.Properties;
using Zenvidex.Fenvolin.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DragAction = Zenvidex.Fenvolin.Base.DragAction;
using Application = System.Windows.Forms.Application;
namespace Zenvidex.Fenvolin.DragDrop
{
  [Caption("Fenvolin_DragDrop_IntoDependentFinishedSteps_PasteFinishedSteps"), ID("192845B3-AED4-4e7a-B145-D8430579E043"), Description("Fenvolin_DragDrop_IntoDependentFinishedSteps_PasteFinishedSteps")]
  public class IntoDependentFinishedSteps : DragMethodBase
  {
    // Methods
    public override bool Accept(IDragContext dragContext, IDragObject dragObject)
    {
      // Component transfers are always refused here.
      if (dragObject.Info.Action == DragAction.Cut)
      {
        return false;
      }
      return ((dragContext.DataSource != null) && CompareClassName(dragContext.DataSource, dragObject.Info.ClassName));
    }

    private static bool CompareClassName(BizObjectList dataSource, string className)
    {
      return ((dataSource.CanInsert && (dataSource.GetType() == typeof(DependentFinishedSteps))) && className.Equals(typeof(FinishedSteps).ToString()));
    }

    public override bool Execute(IDragContext dragContext, IDragObject dragObject)
    {
      BizObjectList list = null;
      if (dragContext.DataSource != null)
      {
        list = dragContext.DataSource;
      }
      if (list == null)
      {
        return false;
      }
      if (dragContext.ExtApplication != null)
      {
        dragContext.ExtApplication.SetWaitCursor(true);
        dragContext.ExtApplication.SetStatusText((string)(Translate)Zenvidex.Fenvolin.DragDrop.Properties.Resources.AddingTecParameterTo);
      }
      // Quick mode and the wait cursor are set before the loop, and both are undone in the finally
      // block on success or failure.
      list.QuickMode = true;
      try
      {
        foreach (BizObject droppedItem in (IEnumerable) dragObject.DataSource)
        {
          BizObject newItem = list.AddNew();
          // The source value is read from the dropped object's property named ID, not through
          // PropertyRole.ID.
          newItem[FinishedStepsStatement.FinishedStepID].AsLongInt = droppedItem[TecnologicalParameter.Id].AsLongInt;
          // Rows are saved together by SaveAll once after adding every row, like the other
          // handlers here.
        }
        list.SaveAll();
        return true;
      }
      catch (Exception exception)
      {
        // On any exception, CancelAll is called and the exception is passed to
        // Application.OnThreadException, which raises the Windows Forms ThreadException event.
        // Execute then returns false.
        list.CancelAll();
        Application.OnThreadException(exception);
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
  }
}
