/*
 * Declares the host page for planned labour resources. It names PlannedLabourResourcesGridForm as
 * its master form and declares an ObjectID long-integer parameter, which that grid reads when no
 * resource register is given.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Zenvidex.Fenvolin.Base.LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LabourResource32")]
    [Zenvidex.Fenvolin.Base.IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LabourResource")]
    [Caption("Fenvolin_Main_LabourResourcesForm_PlannedLabourResources")]
    [DetailForm()]
    [DetailFormParameter("ObjectID", PropertyType.LongInt)]
    [MasterForm(typeof(PlannedLabourResourcesGridForm))]
    public class PlannedLabourResourcesForm : PlugInForm
    {
        public PlannedLabourResourcesForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }
}
