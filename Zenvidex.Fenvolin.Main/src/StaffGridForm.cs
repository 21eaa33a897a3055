/*
 * Lists staff in a grid that only allows the table style, and opens StaffEditForm to edit a row.
 * GetDataSource chooses the rows from the form parameters. InitializeColumns then adds the name,
 * comment, session count and comments columns.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
  [CaptionAttribute("Fenvolin_Main_Security_Staff"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Role")]
  [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
  public class StaffGridForm : DataViewForm
  {
    public StaffGridForm(IExtensibleApplication app)
      : base(app)
    {
    }

    protected override BizObjectList GetDataSource()
    {
      // A positive ID loads that one object. Failing that, an OwnerID loads that owner's staff,
      // and with neither the method returns null. For example, ID 0 with OwnerID 3 yields
      // Staff(3).
      if (!FormParams.NotAssigned(OP.General.ID) && FormParams[OP.General.ID].AsLongInt > 0)
        return DataApplication.General.GetObjectByID(FormParams[OP.General.ID].AsLongInt);
      else if (!FormParams.NotAssigned(OP.Security.OwnerID))
        return DataApplication.Security.Staff(FormParams[OP.Security.OwnerID].AsLongInt);
      else
        return null;
    }

    protected override void InitializeColumns(BizObjectList bizObjectList)
    {
      base.InitializeColumns(bizObjectList);
      EditFormType = typeof(StaffEditForm);
      DataControl.Columns.Add(bizObjectList.PropertyDefs[OP.General.UserName]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs[OP.General.Comment], OP.General.Comments__1);
      DataControl.Columns.Add(bizObjectList.PropertyDefs[OP.General.SessionCounts]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs[OP.General.Comments]);
    }
  }
}
