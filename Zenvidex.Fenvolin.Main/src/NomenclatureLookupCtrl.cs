/*
 * Provides a lookup field for nomenclature. Choosing a value opens NomenclatureForm.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [ObjectType(SystemObjectTypes.Nomenclature)]
    public class NomenclatureLookupCtrl : LookupEditCtrl
    {
        protected override void InitializeLookup()
        {
            base.InitializeLookup();
            LookupFormType = typeof(NomenclatureForm).ToString();
        }
    }
}
