/*
 * Links dropped material resource records to an actual material resources list. Accept admits only
 * plain drops of MaterialResources onto an insertable ActualMaterialResources list. Execute adds
 * one row per dropped object, stores that object's ID as the row's FinishedMaterialResourceID, and saves all rows in
 * one batch.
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
  [ID("524594BE-FAF4-450f-B3AF-3D4759CBB87F")]
  [Description("Fenvolin_DragDrop_PasteActualMaterialResources")]
  [Caption("Fenvolin_DragDrop_PasteActualMaterialResources")]
  public class IntoDependentActualMaterialResources : DragMethodBase
  {
    // Methods
    public override bool Accept(IDragContext dragContext, IDragObject dragObject)
    {
      // Component transfers are left to other handlers, so this method never claims them.
      if (dragObject.Info.Action == DragAction.Cut)
      {
        return false;
      }
      return ((dragContext.DataSource != null) && CompareClassName(dragContext.DataSource, dragObject.Info.ClassName));
    }

    private static bool CompareClassName(BizObjectList dataSource, string className)
    {
      // The exact runtime type is compared, so a list whose class derives from
      // ActualMaterialResources is not matched.
      return ((dataSource.CanInsert && (dataSource.GetType() == typeof(DependentFinishedMaterialResources))) && className.Equals(typeof(FinishedMaterialResources).ToString()));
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
        dragContext.ExtApplication.SetStatusText((string)(Translate)Zenvidex.Fenvolin.DragDrop.Properties.Resources.AddingMeshTo);
      }
      // Quick mode stays on for the whole batch and is switched off in the finally block even when
      // a row fails.
      list.QuickMode = true;
      try
      {
        foreach (BizObject droppedItem in (IEnumerable) dragObject.DataSource)
        {
          list.AddNew()[ChargedBillBase.FinishedMaterialResourceID].AsLongInt = droppedItem[PropertyRole.ID].AsLongInt;
        }
        // Rows are saved together after the loop. If any assignment or the save throws, CancelAll
        // is called, the error goes to the Windows Forms thread-exception handler, and Execute
        // reports failure.
        list.SaveAll();
        return true;
      }
      catch (Exception exception)
      {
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
