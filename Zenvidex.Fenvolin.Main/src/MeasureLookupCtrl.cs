/*
 * Provides a lookup field for units of measure. Choosing a value opens MeasuresForm.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [ObjectType(SystemObjectTypes.Measures)]
    public class MeasureLookupCtrl : LookupEditCtrl
    {
        protected override void InitializeLookup()
        {
            base.InitializeLookup();
            LookupFormType = typeof(MeasuresForm).ToString();
        }
    }
}
