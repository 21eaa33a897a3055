/*
 * A master-detail object form for a single finished step. It has FinishedStepsGridForm as its
 * master and takes the step's ID as an integer detail parameter. It adds no behaviour of its own.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System.Windows.Forms;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    
    
    [DetailFormAttribute()]
    [IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedStep")]
    [CaptionAttribute("Fenvolin_Main_FinishedStepForm_FinishedStep")]
    [ObjectTypeAttribute(SystemObjectTypes.FinishedSteps)]
    [DetailFormParameterAttribute("ID", Zenvidex.Fenvolin.Data.PropertyType.Integer)]
    [MasterFormAttribute(typeof(FinishedStepsGridForm))]
    [ObjectPlugInFormAttribute(Zenvidex.Fenvolin.Forms.ObjectPlugInFormStyle.MultiArranged)]
    [LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedStep32")]
    public class FinishedStepForm : ObjectPlugInForm
    {
        
        public FinishedStepForm(IExtensibleApplication app) : 
                base(app)
        {
        }
    }
}
