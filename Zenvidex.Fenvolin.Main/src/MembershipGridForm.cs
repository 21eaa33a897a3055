/*
 * Shows role memberships in a grid that only allows the table style, and opens RoleGroupForm to
 * edit a row. GetDataSource picks the rows from the form parameters. InitializeColumns then builds
 * columns for whatever list came back. The staff description and tips columns are added only when
 * no StaffID scopes the grid, so a grid for one staff member leaves them out.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
  [CaptionAttribute("Fenvolin_Main_Security_Membership"), ObjectType(SystemObjectTypes.Members)]
  [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
  public class MembershipGridForm : DataViewForm
  {
    public MembershipGridForm(IExtensibleApplication app)
      : base(app)
    {
    }

    /// <summary>
    /// A positive ID takes priority and loads that single object. Failing that, a StaffID loads
    /// that staff member's memberships, and with neither set the method returns null. For example,
    /// ID 0 with StaffID 7 falls through to Membership(7).
    /// </summary>
    protected override BizObjectList GetDataSource()
    {
      if (!FormParams.NotAssigned(OP.General.ID) && FormParams[OP.General.ID].AsLongInt > 0)
        return DataApplication.General.GetObjectByID(FormParams[OP.General.ID].AsLongInt);
      else if (!FormParams.NotAssigned(OP.Security.StaffID))
        return DataApplication.Security.Membership(FormParams[OP.Security.StaffID].AsLongInt);
      else
        return null;
    }

    protected override void InitializeColumns(BizObjectList bizObjectList)
    {
      base.InitializeColumns(bizObjectList);
      EditFormType = typeof(MembershipEditForm);
      if (FormParams.NotAssigned(OP.Security.StaffID))
      {
        DataControl.Columns.Add(bizObjectList.PropertyDefs[OP.Security.StaffDesc]);
        DataControl.Columns.Add(bizObjectList.PropertyDefs[OP.General.Tips], OP.General.Membership__1);
      }
      DataControl.Columns.Add(bizObjectList.PropertyDefs[OP.Security.OwnerDesc]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs[OP.Security.OwnerType]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs[OP.Security.RoleDesc], OP.General.Role__1);
      DataControl.Columns.Add(bizObjectList.PropertyDefs[OP.General.CreatedOn]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs[OP.General.Comment], OP.General.Comments__1);
    }
  }
}
