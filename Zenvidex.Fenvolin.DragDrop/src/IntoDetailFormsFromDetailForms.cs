/*
 * Decides whether a drop of DetailForms objects may land on a list. It accepts only when
 * the target is an insertable list whose exact type is DetailForms and the drag is not a
 * component transfer. Execute adds the dropped detail forms to the target list. The class holds a
 * ChooseLinkType flag that the constructor sets to false.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.DragDrop.Properties;
using Zenvidex.Fenvolin.Forms;
using System;
using System.Windows.Forms;
using DragAction = Zenvidex.Fenvolin.Base.DragAction;
using Application = System.Windows.Forms.Application;
	namespace Zenvidex.Fenvolin.DragDrop
{
  [Caption("Fenvolin_DragDrop_LangId_PasteDetailForms"), ID("70638FD8-81A9-4ff9-BD59-935D68C486AF"), Description("Fenvolin_DragDrop_LangId_PasteDetailForms")]
  public class IntoDetailFormsFromDetailForms : DragMethodBase
  {
    // Fields
    private bool chooseLinkType;

    // Properties
    protected bool ChooseLinkType
    {
      get
      {
        return this.chooseLinkType;
      }
      set
      {
        this.chooseLinkType = value;
      }
    }

    // Methods
    public IntoDetailFormsFromDetailForms()
    {
      this.ChooseLinkType = false;
    }

    public override bool Accept(IDragContext dragContext, IDragObject dragObject)
    {
      if (dragObject.Info.Action == DragAction.Cut)
      {
        return false;
      }
      if ((dragContext.DataSource != null) && CompareClassName(dragContext.DataSource, dragObject.Info.ClassName))
      {
        return true;
      }
      return false;
    }

    private static bool CompareClassName(BizObjectList dataSource, string className)
    {
      // The source class name and the target list type must both be NomenclaturePlaceCopy, so
      // items are only dropped between lists of the same kind.
      return ((dataSource.CanInsert && (dataSource.GetType() == typeof(DetailForms))) && className.Equals(typeof(DetailForms).ToString()));
    }

    /// <summary>
    /// Adds one detail form per dropped row to the target list, copying the form's own settings;
    /// the master form and query come from the target list. All rows are saved in one batch.
    /// </summary>
    public override bool Execute(IDragContext dragContext, IDragObject dragObject)
    {
      BizObjectList list = dragContext.DataSource;
      if (list == null)
      {
        return false;
      }
      if (dragContext.ExtApplication != null)
      {
        dragContext.ExtApplication.SetWaitCursor(true);
        dragContext.ExtApplication.SetStatusText((string)(Translate)LangId.PasteDetailForms);
      }
      list.QuickMode = true;
      try
      {
        foreach (BizObject droppedItem in dragObject.DataSource)
        {
          BizObject newItem = list.AddNew();
          foreach (string name in new string[] { "FormClassName", "Caption", "Visible", "DocStyle", "IconID", "BeginGroup" })
          {
            newItem[name].Value = droppedItem[name].Value;
          }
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
