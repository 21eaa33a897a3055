/*
 * Provides a lookup field for nomenclature batches (parties). Choosing a value opens NomenclatureBatchesForm.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [ObjectType(SystemObjectTypes.NomenclatureBatches)]
    public class PartiesLookupCtrl : BaseNomenclaturePropLookupCtrl
    {
        protected override void InitializeLookup()
        {
            base.InitializeLookup();
            LookupFormType = typeof(NomenclatureBatchesForm).ToString();
        }
    }
}
