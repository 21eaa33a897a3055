/*
 * The three detail forms ActivityForm registers for an employee (qualifications, wishes and
 * training requirements). Each is keyed by the EmployeeID its master passes on.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm, DetailFormParameter("EmployeeID", PropertyType.Integer), Caption("Fenvolin_Main_QualificationForm_Qualification")]
    public class QualificationForm : PlugInForm
    {
        public QualificationForm(IExtensibleApplication app) : base(app)
        {
        }
    }

    [DetailForm, DetailFormParameter("EmployeeID", PropertyType.Integer), Caption("Fenvolin_Main_DesiderataForm_Desiderata")]
    public class DesiderataForm : PlugInForm
    {
        public DesiderataForm(IExtensibleApplication app) : base(app)
        {
        }
    }

    [DetailForm, DetailFormParameter("EmployeeID", PropertyType.Integer), Caption("Fenvolin_Main_TrainingRequirementForm_TrainingRequirements")]
    public class TrainingRequirementForm : PlugInForm
    {
        public TrainingRequirementForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
