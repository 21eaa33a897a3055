/*
 * Adds no behaviour of its own. Its attributes bind it to the batch object type, take an integer
 * NomenclatureBatchID detail parameter and name BatchUsageInConsumedResourcesGridForm as its
 * master form.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Vogbit_Main_SNUsageInConsumedResourcesForm_UsageInConsumedResources")]
    [DetailForm]
    [ObjectType(SystemObjectTypes.NomenclatureBatches)]
    [MasterForm(typeof(BatchUsageInConsumedResourcesGridForm))]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [DetailFormParameter("NomenclatureBatchID", PropertyType.Integer)]
    public class BatchUsageInConsumedResourcesForm : ObjectPlugInForm
    {
        public BatchUsageInConsumedResourcesForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
