/*
 * Declares an employee activity detail form that, whenever its detail forms are set up, registers
 * three child forms: qualifications, wishes and training requirements.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [MasterForm(typeof(EmployeeEventsGridForm))]
    [DetailForm]
    [DetailFormParameter("EmployeeID", PropertyType.Integer)]
    [Caption("Vogbit_Forms_EmployeeEventsForm_Activity")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Hand")]
    public class ActivityForm : PlugInForm
    {
        public ActivityForm(IExtensibleApplication app) :
            base(app)
        {
        }

        protected override void InitDetailForms()
        {
            base.InitDetailForms();

            // The default mappings are cleared, so the qualification form is linked to this form
            // only by EmployeeID, passed on under the same name.
            var qualificationForm = AddDetailForm(typeof(QualificationForm).ToString());
            qualificationForm.Mappings.Clear();
            qualificationForm.Mappings.Add("EmployeeID", "EmployeeID");

            // This form keeps its default mappings, unlike the other two.
            AddDetailForm(typeof(DesiderataForm).ToString());

            var trainingReqForm = AddDetailForm(typeof(TrainingRequirementForm).ToString());
            trainingReqForm.Mappings.Clear();
            trainingReqForm.Mappings.Add("EmployeeID", "EmployeeID");
        }
    }
}
