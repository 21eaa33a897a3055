/*
 * Provides a lookup field for link types. Choosing a value opens LinkTypeForm.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [ObjectType(SystemObjectTypes.LinkTypes)]
    public class LinkTypeLookupCtrl : LookupEditCtrl
    {
        protected override void InitializeLookup()
        {
            base.InitializeLookup();
            LookupFormType = typeof(LinkTypeForm).ToString();
        }
    }
}
