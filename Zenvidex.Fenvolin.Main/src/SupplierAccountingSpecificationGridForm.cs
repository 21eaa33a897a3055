/*
 * Grid of a supplier's accounting specification, working in one of two modes chosen from the form
 * parameters. It shows either the full specification of the document given by AccDocID, or the
 * single object given by ID. The mode also decides whether the FromClSpec command is visible and
 * whether New is a plain button or a drop-down button.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
  [Caption("Vogbit_Main_LangId_SupplierAccountingSpecification")]
  public class SupplierAccountingSpecificationGridForm : BaseAccDocSpecificationGridForm
  {
    public SupplierAccountingSpecificationGridForm(IExtensibleApplication app):
      base(app)
    {
    }

    protected override void InitializeColumns(BizObjectList module)
    {
      base.InitializeColumns(module);
      this.EditFormType = typeof(SupplierAccountingSpecificationEditForm);
    }

    protected override string GetCalculatedSpecificationForAccSpecForm()
    {
      // The base class receives the calculated specification type as its full type name string,
      // not as a Type.
      return typeof(CalculatedSpecificationForSupplierAccSpecForm).ToString();
    }

    protected override BizObjectList GetDataSource()
    {
      if(FormParams.NotAssigned("AccDocID"))
      {
        if(FormParams.NotAssigned("ID") )
        {
          return null;
        }
        // These toolbar changes run inside GetDataSource, so the buttons always match the mode
        // chosen by the most recent data load.
        base.BarCommands[FromClSpecBtnID].Visible = false;
        ((IButtonBarCommand) BarCommands[ButtonConst.CreateNew]).ButtonStyle = ButtonCommandStyle.Default;
        return DataApplication.General.GetObjectByID(this.FormParams["ID"].AsLongInt);
      }
	  
      base.BarCommands[FromClSpecBtnID].Visible = true;
      ((IButtonBarCommand) BarCommands[ButtonConst.CreateNew]).ButtonStyle = ButtonCommandStyle.DropDown;
      return DataApplication.Inventory.SupplierAccountingSpecifications(FormParams["AccDocID"].AsLongInt);
    }
  }
}
