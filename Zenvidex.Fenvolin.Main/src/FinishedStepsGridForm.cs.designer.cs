namespace Zenvidex.Fenvolin.Main
{
  using System;
  using System.Runtime.CompilerServices;
  using Zenvidex.Fenvolin.Data;
  using Zenvidex.Fenvolin.Base;
  using Zenvidex.Fenvolin.Forms;

  [Caption("Fenvolin_Main_FinishedStepsForm_FinishedSteps")]
  public class FinishedStepsGridForm : BaseStepsGridForm
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public FinishedStepsGridForm(IExtensibleApplication app)
      : base(app)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void InitializeColumns(BizObjectList module)
    {
      base.InitializeColumns(module);
      this.EditFormType = Type.GetTypeFromHandle(typeof (FinishedStepEditForm).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override BizObjectList GetDataSource()
    {
      if (this.FormParams.NotAssigned("TaskID"))
        return this.FormParams.NotAssigned("ID") ? (BizObjectList) null : (BizObjectList) this.DataApplication.General.GetObjectByID(this.FormParams["ID"].AsLongInt);
      return this.DataApplication.Workflow.FinishedSteps(this.FormParams["TaskID"].AsLongInt);
    }
  }
}
