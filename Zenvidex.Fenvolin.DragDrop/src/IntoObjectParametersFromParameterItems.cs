/*
 * Adds dropped ParameterItems as rows of an insertable ObjectParameters list. Execute fetches the
 * root ID from the drag context once. For every dropped item it then creates an ObjectParameter
 * under that root, sets its parameter to the item's ID and its value to the item's default value.
 * All rows are saved together.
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
  [Caption("Fenvolin_DragDrop_PasteParameterItems"), ID("B907EAD4-3D41-41b2-8ABE-153881A99B56"), Description("Fenvolin_DragDrop_PasteParameterItems")]
  public class IntoObjectParametersFromParameterItems : DragMethodBase
  {
    // Methods
    public override bool Accept(IDragContext dragContext, IDragObject dragObject)
    {
      if (dragObject.Info.Action == DragAction.Cut)
      {
        return false;
      }
      return ((dragContext.DataSource != null) && CompareClassName(dragContext.DataSource, dragObject.Info.ClassName));
    }

    private static bool CompareClassName(BizObjectList dataSource, string className)
    {
      // The target list must be exactly ObjectParameters, and the dropped class name must match
      // the full name of the ParameterItems type.
      return ((dataSource.CanInsert && (dataSource.GetType() == typeof(ObjectParameters))) && className.Equals(typeof(ParameterItems).ToString()));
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
      // The root ID is read before the wait cursor is shown and is shared by all rows.
      long rootID = Tools.GetRootID(dragContext);
      if (dragContext.ExtApplication != null)
      {
        dragContext.ExtApplication.SetWaitCursor(true);
        dragContext.ExtApplication.SetStatusText((string)(Translate)Zenvidex.Fenvolin.DragDrop.Properties.Resources.AddingTecParameterTo);
      }
      list.QuickMode = true;
      try
      {
        foreach (BizObject droppedItem in (IEnumerable) dragObject.DataSource)
        {
          // The new row is cast to ObjectParameter to reach its ParameterID and ParameterValue
          // properties.
          ObjectParameter parameter = (ObjectParameter) list.AddNew();
          // A root ID of zero or less is stored as a null ParentID. For example, a root of 42
          // gives every new row ParentID 42, while a root of 0 leaves them all without a parent.
          if (rootID > 0L)
          {
            parameter[PropertyRole.ParentID].AsLongInt = rootID;
          }
          else
          {
            parameter[PropertyRole.ParentID].SetNull();
          }
          parameter.ParameterID.AsLongInt = droppedItem[PropertyRole.ID].AsLongInt;
          parameter.ParameterValue.Value = droppedItem["ItemValue"].Value;
        }
        list.SaveAll();
        return true;
      }
      catch (Exception exception)
      {
        // Any exception triggers CancelAll and is reported through Application.OnThreadException.
        // Execute then returns false, and the finally block restores quick mode, the cursor and
        // the status text.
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
