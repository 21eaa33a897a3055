/*
 * Adds dropped employees as rows of an insertable LabourResources or ActualLabourResources list.
 * Accept needs the dropped data to have an EmployeeID property or, failing that, a non-key ID property
 * that refers to an employee. Execute picks the same property to read the employee ID from. The
 * link type comes from the dropped rows' LinkTypeID when they have one; otherwise the user is
 * asked once and the answer is used for every row. All rows are saved in one batch.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.DragDrop.Properties;
using Zenvidex.Fenvolin.Forms;
using System;
using System.Collections;
using System.Windows.Forms;
using DragAction = Zenvidex.Fenvolin.Base.DragAction;
using Application = System.Windows.Forms.Application;
	namespace Zenvidex.Fenvolin.DragDrop
{
  [Caption("Fenvolin_DragDrop_PasteEmployees"), ID("590B1E97-2092-4efa-9D6A-C58A5444449A"), Description("Fenvolin_DragDrop_PasteEmployees")]
  public class IntoLabourResources : DragMethodBase
  {
    // Methods
    public override bool Accept(IDragContext dragContext, IDragObject dragObject)
    {
      if (dragObject.Info.Action == DragAction.Cut)
      {
        return false;
      }
      if ((dragContext.DataSource != null) && CompareClassName(dragContext.DataSource))
      {
        // Only the property definitions are checked, so the test does not depend on how many items
        // were dropped.
        PropertyDefList propertyDefs = dragObject.DataSource.PropertyDefs;
        string propertyName;
        if (propertyDefs.Contains(StaffWorkers.EmployeeID) || TryGetEmployeeIdPropertyName(propertyDefs, out propertyName))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Returns the name of the first property that is an ID property, is not the primary key and
    /// points to the Employee object type. When none matches, propertyName is null and the result
    /// is false.
    /// </summary>
    private static bool TryGetEmployeeIdPropertyName(PropertyDefList propList, out string propertyName)
    {
      for (int i = 0; i < propList.Count; i++)
      {
        PropertyDef def = propList[i];
        IIdPropertyDef idDef = def as IIdPropertyDef;
        if ((idDef != null) && (def.PropertyRole != PropertyRole.ID) && (idDef.ObjectType == SystemObjectTypes.Employees))
        {
          propertyName = def.Name;
          return true;
        }
      }
      propertyName = null;
      return false;
    }

    private static bool CompareClassName(BizObjectList dataSource)
    {
      return (dataSource.CanInsert && ((dataSource.GetType() == typeof(FinishedLabourResources)) || (dataSource.GetType() == typeof(PlannedLabourResources))));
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
      PropertyDefList propertyDefs = dragObject.DataSource.PropertyDefs;
      // EmployeeID is preferred, and the search only runs when the dropped data lacks it.
      string propertyName = StaffWorkers.EmployeeID;
      if (!propertyDefs.Contains(StaffWorkers.EmployeeID))
      {
        TryGetEmployeeIdPropertyName(propertyDefs, out propertyName);
      }
      long linkType = 0L;
      bool copyLinkType = propertyDefs.Contains(ActualLabourResources.LinkTypeID);
      if (!copyLinkType)
      {
        // A result of -1 from Tools.ChooseLinkType is treated as the user cancelling, so Execute
        // stops before changing the list or the cursor.
        linkType = Tools.ChooseLinkType(dragContext.ExtApplication);
        if (linkType == -1L)
        {
          return false;
        }
      }
      if (dragContext.ExtApplication != null)
      {
        dragContext.ExtApplication.SetWaitCursor(true);
        dragContext.ExtApplication.SetStatusText((string)(Translate)Zenvidex.Fenvolin.DragDrop.Properties.Resources.AddingEmployeeTo);
      }
      list.QuickMode = true;
      try
      {
        foreach (BizObject droppedItem in (IEnumerable) dragObject.DataSource)
        {
          BizObject newItem = list.AddNew();
          // New rows start with a quantity of zero.
          newItem[ActualLabourResources.StandardHours].AsLongInt = 0L;
          newItem[ActualLabourResources.LinkTypeID].AsLongInt = copyLinkType ? droppedItem[ActualLabourResources.LinkTypeID].AsLongInt : linkType;
          newItem[StaffWorkers.EmployeeID].AsLongInt = droppedItem[propertyName].AsLongInt;
        }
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
