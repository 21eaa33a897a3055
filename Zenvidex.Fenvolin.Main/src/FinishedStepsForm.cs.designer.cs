namespace Zenvidex.Fenvolin.Main
{
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Zenvidex.Fenvolin.Data;
  using Zenvidex.Fenvolin.Base;
  using Zenvidex.Fenvolin.Forms;

  [ObjectTypeAttribute(SystemObjectTypes.FinishedSteps)]
  [MasterForm(typeof(FinishedStepsGridForm))]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedStep")]
  [DetailForm]
  [Caption("Fenvolin_Main_FinishedStepsForm_FinishedSteps")]
  [DetailFormParameter("TaskID", PropertyType.LongInt)]
  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedStep32")]
  [ObjectPlugInForm(ObjectPlugInFormStyle.NoArranged)]
  public class FinishedStepsForm : ObjectPlugInForm
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public FinishedStepsForm(IExtensibleApplication app)
      : base(app)
    {
    }
  }
}
