/*
 * Lists security roles in a grid and opens RoleEditForm for editing, showing name, notation and
 * summary columns. GetDataSource reads the form parameters: a positive ID loads that single
 * object, otherwise roles are queried by organization with catalog options from the same
 * parameters.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

#endregion

namespace Zenvidex.Fenvolin.Main
{
  [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView), Caption("Fenvolin_Main_RolesForm_Roles"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Role")]
  public class RolesGridForm : ObjectDataViewForm
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public RolesGridForm(IExtensibleApplication app): 
        base(app)
    {
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void InitializeColumns(BizObjectList module)
    {
        base.InitializeColumns(module);
        // Rows opened from this grid are edited through RoleEditForm.
        base.EditFormType = typeof(RoleEditForm);

        DataControl.Columns.Add(module.PropertyDefs[PropertyDefinitionUID.Name]);
        DataControl.Columns.Add(module.PropertyDefs[PropertyDefinitionUID.Notation]);
        DataControl.Columns.Add(module.PropertyDefs[PropertyDefinitionUID.Summary]);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override BizObjectList GetDataSource()
    {
        // This value is passed to the role query unchanged when no organization ID parameter is
        // assigned.
        Int64 orgID = -1;

        // An ID parameter wins only when it is assigned and above zero. For example, ID 7 returns
        // that object alone, and ID 0 moves on to the organization filter.
        if (!this.FormParams.NotAssigned(PropertyDefinitionUID.ID) && this.FormParams[PropertyDefinitionUID.ID].AsLongInt > 0)
            return this.DataApplication.General.GetObjectByID(this.FormParams[PropertyDefinitionUID.ID].AsLongInt); 

        if (!this.FormParams.NotAssigned(PropertyDefinitionUID.OrganizationID))
            orgID = this.FormParams[PropertyDefinitionUID.OrganizationID].AsLongInt;

        return this.DataApplication.Security.Roles(orgID, ObjectDataViewForm.GetCatalogOptions(this.FormParams));
    }
  }
}
