/*
 * Adds dropped material or assembly items as rows of an insertable MaterialResources or
 * ActualMaterialResources list. Accept needs the dropped data to have a MaterialID property or a
 * non-key ID property that refers to an assembly. Execute first settles where each value comes
 * from: link type and work measure are copied from the dropped rows when present, otherwise the
 * user is asked once for each and the answer applies to every row. It then fills one new row per
 * dropped object, including its document reference, and saves them all in one batch.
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
  [Caption("Fenvolin_DragDrop_PasteNomenclature"), ID("1296844F-6C6D-4052-9595-E223F6FC5CE7"), Description("Fenvolin_DragDrop_PasteNomenclature")]
  public class IntoMaterialResources : DragMethodBase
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
        PropertyDefList propertyDefs = dragObject.DataSource.PropertyDefs;
        if (propertyDefs.Contains(DemandResources.MaterialID))
        {
          return true;
        }
        for (int i = 0; i < propertyDefs.Count; i++)
        {
          PropertyDef def = propertyDefs[i];
          if (((def is IIdPropertyDef) && (def.PropertyRole != PropertyRole.ID)) && ((def as IIdPropertyDef).ObjectType == SystemObjectTypes.Nomenclature))
          {
            return true;
          }
        }
      }
      return false;
    }

    private static bool CompareClassName(BizObjectList dataSource)
    {
      return (dataSource.CanInsert && ((dataSource.GetType() == typeof(FinishedMaterialResources)) || (dataSource.GetType() == typeof(PlannedMaterialResources))));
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
      // materialFromIdProperty is true while the material reference still has to be found through
      // an assembly-type ID property, and false when MaterialID can be copied directly.
      bool materialFromIdProperty = true;
      if (propertyDefs.Contains(DemandResources.MaterialID))
      {
        materialFromIdProperty = false;
      }
      long linkType = 0L;
      bool copyLinkType = false;
      if (propertyDefs.Contains(MaterialResources.LinkTypeID))
      {
        copyLinkType = true;
      }
      else
      {
        // A result of -1 means the user cancelled the choice, so Execute returns false before
        // touching the list. The measure prompt below is handled the same way.
        linkType = Tools.ChooseLinkType(dragContext.ExtApplication);
        if (linkType == -1L)
        {
          return false;
        }
      }
      long measure = 0L;
      bool copyMeasure = false;
      if (propertyDefs.Contains(MaterialResources.MeasureID))
      {
        copyMeasure = true;
      }
      else
      {
        // The link type prompt comes first, then the measure prompt, and cancelling either ends
        // the drop with nothing added.
        measure = Tools.ChooseMeasure(dragContext.ExtApplication, true);
        if (measure == -1L)
        {
          return false;
        }
      }
      if (dragContext.ExtApplication != null)
      {
        dragContext.ExtApplication.SetWaitCursor(true);
        dragContext.ExtApplication.SetStatusText((string)(Translate)Zenvidex.Fenvolin.DragDrop.Properties.Resources.AddingMeshTo);
      }
      list.QuickMode = true;
      try
      {
        foreach (BizObject droppedItem in (IEnumerable) dragObject.DataSource)
        {
          BizObject newItem = list.AddNew();
          materialFromIdProperty = !propertyDefs.Contains(DemandResources.MaterialID);
          if (!materialFromIdProperty)
          {
            newItem[DemandResources.MaterialID].AsLongInt = droppedItem[DemandResources.MaterialID].AsLongInt;
          }
          if (copyLinkType)
          {
            newItem[MaterialResources.LinkTypeID].AsLongInt = droppedItem[MaterialResources.LinkTypeID].AsLongInt;
          }
          else
          {
            newItem[MaterialResources.LinkTypeID].AsLongInt = linkType;
          }
          if (copyMeasure)
          {
            newItem[MaterialResources.MeasureID].AsLongInt = droppedItem[MaterialResources.MeasureID].AsLongInt;
          }
          else
          {
            newItem[MaterialResources.MeasureID].AsLongInt = measure;
          }
          // Quantity defaults to 0 and is replaced only when the dropped object has a Quantity
          // property with a non-null value.
          newItem[DocumentDefinition.Quantity].Value = 0;
          for (int i = 0; i < propertyDefs.Count; i++)
          {
            PropertyDef def = propertyDefs[i];
            if (((def is IIdPropertyDef) && (def.PropertyRole != PropertyRole.ID)) && (materialFromIdProperty && ((def as IIdPropertyDef).ObjectType == SystemObjectTypes.Nomenclature)))
            {
              newItem[DemandResources.MaterialID].AsLongInt = droppedItem[def.Name].AsLongInt;
              // Clearing materialFromIdProperty stops later assembly-type properties from overwriting
              // the material reference that was just set.
              materialFromIdProperty = false;
            }
            if ((def.Name == DocumentDefinition.Quantity) && !droppedItem[DocumentDefinition.Quantity].IsNull)
            {
              newItem[DocumentDefinition.Quantity].Value = droppedItem[DocumentDefinition.Quantity].Value;
            }
          }
        }
        // Rows are saved together. On any exception CancelAll is called and the error goes to
        // Application.OnThreadException.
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
