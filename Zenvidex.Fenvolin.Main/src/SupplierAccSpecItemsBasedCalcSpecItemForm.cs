/*
 * An empty plug-in form for supplier accounting specification items; its caption, its icons and
 * its master grid come only from attributes, and unlike the detail forms it declares no
 * parameters.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

[Caption("Fenvolin_Main_LangId_SupplierAccountingSpecification")]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SupplierAccountingSpecification")]
[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SupplierAccountingSpecification32")]
[MasterForm(typeof(SupplierAccSpecItemsBasedCalcSpecItemGridForm))]
public class SupplierAccSpecItemsBasedCalcSpecItemForm : PlugInForm
{
    public SupplierAccSpecItemsBasedCalcSpecItemForm(IExtensibleApplication app)
        : base(app)
    {
    }
}
