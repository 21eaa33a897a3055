/*
 * Declares the employee detail form. Its attributes bind it to the user object type, require a
 * long-integer ID parameter and name EmployeesGridForm as its master.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_EmployeesForm_Employee")]
    [DetailFormParameter("ID", PropertyType.LongInt)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Employee")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Employee32")]
    [DetailForm()]
    [MasterForm(typeof(EmployeesGridForm))]
    [ObjectType(SystemObjectTypes.Employees)]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    public class EmployeeForm : ObjectPlugInForm
    {
        public EmployeeForm(IExtensibleApplication app): base(app)
        {
            
        }
    }
}
