/*
 * Lists workflow statuses in a grid and opens StatusEditForm for editing. InitializeColumns sets
 * the edit form and adds the UID, name and notation columns. GetDataSource picks the records from
 * the form parameters: either one object with a positive ID, or the statuses of a workflow
 * realization, queried with catalog options built from the same parameters.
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
  [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView), Caption("Fenvolin_Main_DocflowStatesForm_WorkflowStates")]
  public class StatusesGridForm : ObjectDataViewForm
  {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public StatusesGridForm(IExtensibleApplication app): 
          base(app)
      {
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected override void InitializeColumns(BizObjectList module)
      {
          base.InitializeColumns(module);
          // Rows opened from this grid are edited through the status dialog set here.
          base.EditFormType = typeof(StatusEditForm);

          DataControl.Columns.Add(module.PropertyDefs[PropertyDefinitionUID.UID]);
          DataControl.Columns.Add(module.PropertyDefs[PropertyDefinitionUID.Name]);
          DataControl.Columns.Add(module.PropertyDefs[PropertyDefinitionUID.Notation]);
      }
  
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected override BizObjectList GetDataSource()
      {
          // This value is passed to the status query unchanged when no workflow realization ID
          // parameter is assigned.
          Int64 wfRealizationID = -1;

          // A positive ID overrides every other parameter. For example, ID 42 returns only that
          // object, while an ID of 0 or below falls through to the workflow filter.
          if (!this.FormParams.NotAssigned(PropertyDefinitionUID.ID) && this.FormParams[PropertyDefinitionUID.ID].AsLongInt > 0)
              return this.DataApplication.General.GetObjectByID(this.FormParams[PropertyDefinitionUID.ID].AsLongInt); 

          if (!this.FormParams.NotAssigned(PropertyDefinitionUID.WorkflowRealizationID))
              wfRealizationID = this.FormParams[PropertyDefinitionUID.WorkflowRealizationID].AsLongInt;

          return this.DataApplication.Workflow.Statuses(wfRealizationID, ObjectDataViewForm.GetCatalogOptions(this.FormParams));
      }
  }
}
