/*
 * Decides whether a drop of NomenclaturePlaceCopy objects may land on a list. It accepts only when
 * the target is an insertable list whose exact type is NomenclaturePlaceCopy and the drag is not a
 * component transfer. The class holds a ChooseLinkType flag that the constructor sets to false.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.DragDrop.Properties;
using Zenvidex.Fenvolin.Forms;
using System;
using System.Windows.Forms;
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
      if (dragObject.Info.Action == DragAction.TransferComponent)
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
      return ((dataSource.CanInsert && (dataSource.GetType() == typeof(NomenclaturePlaceCopy))) && className.Equals(typeof(NomenclaturePlaceCopy).ToString()));
    }
  }
}
