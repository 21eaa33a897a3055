/*
 * Provides a lookup field for serial numbers. Choosing a value opens SerialNumbersForm.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [ObjectType(SystemObjectTypes.SerialNumbers)]
    public class SerialNumberLookupCtrl : BaseNomenclaturePropLookupCtrl
    {
        protected override void InitializeLookup()
        {
            base.InitializeLookup();
            LookupFormType = typeof(SerialNumbersForm).ToString();
        }
    }
}
